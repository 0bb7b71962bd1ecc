/*
 * Builds the main-bar table uTCurKai for a column calculation and supplies the matching tests used
 * with it. setShukinInitTekinZaiHon and setShinTetsuInitZaiHon each replace uTCurKai, uKCCur and
 * uKCUe with fresh arrays. Both carry iHonUse counts over from an earlier table and refill the
 * four slots per row, from H for columns 0 and 1 and from HU for columns 2 and 3.
 * setShukinInitTekinZaiHon then merges equal bars, derives sCal2.iShukinCnt and iJoin, and may
 * call setShukinKCInfo to apply the KEICHIGAI diameter-change data. chkShukinJoinTekinKei decides
 * whether two bar entries match, optionally through chkAutoIkeiAtsu, which records an automatic
 * diameter change in HU, uKCUe and sCal2.iAutoIkeiHonsu; setShukinKCInfo subtracts that count
 * before the initialiser resets it. getHokyokinTeiLen picks anchorage lengths for reinforcing
 * hardware.
 */
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Xml.Serialization;
using Microsoft.Win32;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 柱配根計算クラス
    /// </summary>
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Applies KEICHIGAI diameter-change data to uTCurKai and fills uKCCur and uKCUe, stamping
        /// both with iTknType. It expects uKCCur and uKCUe to be allocated with two elements, as
        /// setShukinInitTekinZaiHon does before calling it. It reads sCal2.iAutoIkeiHonsu before
        /// that caller resets the count.
        /// </summary>
        void setShukinKCInfo(int iTknType)
        {
            // In the scratch buffer, sZai and iKei hold the upper (UE) bar of each change, sZaiKC
            // and iKeiKC hold the lower (SHITA) bar, and iHon holds the count. It is filled from
            // HU first and then refilled from H.
            typeCalTetsuBui[] sKCCurKaiBuf = new typeCalTetsuBui[2];                // 鉄筋径・本数格納配列 0:１本目 1:2本目

            // 対象が副柱（筋かい時に弱軸が先で強軸が後という形になるため。）
            if (sCal2.iHiroiCounter < sCal.iTop)
            {
                // HU's changes are matched only when iHiroiCounter is below sCal.iTop, and only
                // against column 2, which holds HU's through bars.
                sKCCurKaiBuf[0].sZai = this.HU.KEICHIGAI_1_UE_ZAI_CD;
                sKCCurKaiBuf[0].iKei = this.HU.KEICHIGAI_1_UE_KEI ?? 0;
                sKCCurKaiBuf[0].iHon = this.HU.KEICHIGAI_1_HON ?? 0;
                sKCCurKaiBuf[0].sZaiKC = this.HU.KEICHIGAI_1_SHITA_ZAI_CD;
                sKCCurKaiBuf[0].iKeiKC = this.HU.KEICHIGAI_1_SHITA_KEI ?? 0;

                sKCCurKaiBuf[1].sZai = this.HU.KEICHIGAI_2_UE_ZAI_CD;
                sKCCurKaiBuf[1].iKei = this.HU.KEICHIGAI_2_UE_KEI ?? 0;
                sKCCurKaiBuf[1].iHon = this.HU.KEICHIGAI_2_HON ?? 0;
                sKCCurKaiBuf[1].sZaiKC = this.HU.KEICHIGAI_2_SHITA_ZAI_CD;
                sKCCurKaiBuf[1].iKeiKC = this.HU.KEICHIGAI_2_SHITA_KEI ?? 0;

                // For each HU change with a positive count, every column-2 row whose material and
                // diameter equal the upper bar takes the lower bar as its KC data. The iKeiKC == 0
                // test keeps the first match, so the second change entry does not overwrite it.
                for (int i = 0; i <= 1; i++)
                {
                    if (sKCCurKaiBuf[i].iHon > 0)
                    {
                        for (int j = 0; j <= 1; j++)
                        {
                            if (getShukinZaiKeiCheck(uTCurKai[j, 2], sKCCurKaiBuf[i]))
                            {
                                if (uTCurKai[j, 2].iKeiKC == 0)
                                {
                                    uTCurKai[j, 2].iHonKC = sKCCurKaiBuf[i].iHon;
                                    uTCurKai[j, 2].sZaiKC = sKCCurKaiBuf[i].sZaiKC;
                                    uTCurKai[j, 2].iKeiKC = sKCCurKaiBuf[i].iKeiKC;

                                    // The changed bars are taken out of the through count, clamped
                                    // at zero. For example, iHon 4 with a change of 6 gives 0, and
                                    // iHon 6 with a change of 4 gives 2.
                                    if (uTCurKai[j, 2].iHon < sKCCurKaiBuf[i].iHon)
                                    {
                                        uTCurKai[j, 2].iHon = 0;
                                    }
                                    else
                                    {
                                        uTCurKai[j, 2].iHon -= sKCCurKaiBuf[i].iHon;
                                    }
                                    uTCurKai[j, 2].iHonUseKC = sKCCurKaiBuf[i].iHon;
                                }
                            }

                        }
                    }
                }
            }

            // H's changes are loaded whatever the HU branch did, overwriting the HU values in the
            // buffer.
            sKCCurKaiBuf[0].sZai = this.H.KEICHIGAI_1_UE_ZAI_CD;
            sKCCurKaiBuf[0].iKei = this.H.KEICHIGAI_1_UE_KEI ?? 0;
            sKCCurKaiBuf[0].iHon = this.H.KEICHIGAI_1_HON ?? 0;
            sKCCurKaiBuf[0].sZaiKC = this.H.KEICHIGAI_1_SHITA_ZAI_CD;
            sKCCurKaiBuf[0].iKeiKC = this.H.KEICHIGAI_1_SHITA_KEI ?? 0;

            sKCCurKaiBuf[1].sZai = this.H.KEICHIGAI_2_UE_ZAI_CD;
            sKCCurKaiBuf[1].iKei = this.H.KEICHIGAI_2_UE_KEI ?? 0;
            sKCCurKaiBuf[1].iHon = this.H.KEICHIGAI_2_HON ?? 0;
            sKCCurKaiBuf[1].sZaiKC = this.H.KEICHIGAI_2_SHITA_ZAI_CD;
            sKCCurKaiBuf[1].iKeiKC = this.H.KEICHIGAI_2_SHITA_KEI ?? 0;


            // A row of column 0 or 1 whose material and diameter equal an H change's upper bar is
            // raised to at least the change count and gets the count added to iHonUse. It also
            // takes the lower bar as KC data, with iKCCurIdx naming the buffer entry. If both
            // entries match one row, iHonUse gets both counts and the later entry's KC data wins.
            for (int i = 0; i <= 1; i++)
            {
                if (sKCCurKaiBuf[i].iHon > 0)
                {
                    for (int j = 0; j <= 1; j++)
                    {
                        if (getShukinZaiKeiCheck(uTCurKai[j, 0], sKCCurKaiBuf[i]))
                        {
                            if (uTCurKai[j, 0].iHon < sKCCurKaiBuf[i].iHon)
                            {
                                uTCurKai[j, 0].iHon = sKCCurKaiBuf[i].iHon;
                            }
                            uTCurKai[j, 0].iHonUse += sKCCurKaiBuf[i].iHon;
                            // Only column 0 deducts the bars already handed to an automatic
                            // diameter change by chkAutoIkeiAtsu. For example, iHonUse 2, a change
                            // count of 4 and iAutoIkeiHonsu 4 leave 2.
                            uTCurKai[j, 0].iHonUse -= sCal2.iAutoIkeiHonsu;
                            uTCurKai[j, 0].iHonUseKC = sKCCurKaiBuf[i].iHon;

                            uTCurKai[j, 0].iHonKC = sKCCurKaiBuf[i].iHon;
                            uTCurKai[j, 0].sZaiKC = sKCCurKaiBuf[i].sZaiKC;
                            uTCurKai[j, 0].iKeiKC = sKCCurKaiBuf[i].iKeiKC;
                            uTCurKai[j, 0].iKCCurIdx = i;

                        }

                        if (getShukinZaiKeiCheck(uTCurKai[j, 1], sKCCurKaiBuf[i]))
                        {
                            if (uTCurKai[j, 1].iHon < sKCCurKaiBuf[i].iHon)
                            {
                                uTCurKai[j, 1].iHon = sKCCurKaiBuf[i].iHon;
                            }
                            uTCurKai[j, 1].iHonUse += sKCCurKaiBuf[i].iHon;
                            uTCurKai[j, 1].iHonUseKC = sKCCurKaiBuf[i].iHon;
                            uTCurKai[j, 1].iHonKC = sKCCurKaiBuf[i].iHon;
                            uTCurKai[j, 1].sZaiKC = sKCCurKaiBuf[i].sZaiKC;
                            uTCurKai[j, 1].iKeiKC = sKCCurKaiBuf[i].iKeiKC;
                            uTCurKai[j, 1].iKCCurIdx = i;
                        }
                    }
                }
            }

            // 鉄筋径・本数格納 下側1本目 
            uKCCur[0].sZai = this.H.KEICHIGAI_1_SHITA_ZAI_CD;                                        // 鉄筋材質 通情報追加分
            // uKCCur receives H's lower (SHITA) material and diameter, paired with the change
            // count.
            uKCCur[0].iKei = this.H.KEICHIGAI_1_SHITA_KEI ?? 0;                                       // 鉄筋径 通情報追加分
            uKCCur[0].iHon = this.H.KEICHIGAI_1_HON ?? 0;                                            // 鉄筋本数 通情報追加分
            uKCCur[0].iTknType = iTknType;
            uKCCur[1].sZai = this.H.KEICHIGAI_2_SHITA_ZAI_CD;                                        // 鉄筋材質 通情報追加分
            uKCCur[1].iKei = this.H.KEICHIGAI_2_SHITA_KEI ?? 0;                                       // 鉄筋径 通情報追加分
            uKCCur[1].iHon = this.H.KEICHIGAI_2_HON ?? 0;                                            // 鉄筋本数 通情報追加分
            uKCCur[1].iTknType = iTknType;

            // uKCUe gets HU's lower bars in the same layout. chkAutoIkeiAtsu treats a uKCUe with
            // zero counts and diameters in both entries as having no change recorded yet.
            uKCUe[0].sZai = this.HU.KEICHIGAI_1_SHITA_ZAI_CD;                                        // 鉄筋材質 通情報追加分
            uKCUe[0].iKei = this.HU.KEICHIGAI_1_SHITA_KEI ?? 0;                                       // 鉄筋径 通情報追加分
            uKCUe[0].iHon = this.HU.KEICHIGAI_1_HON ?? 0;                                            // 鉄筋本数 通情報追加分
            uKCUe[0].iTknType = iTknType;
            uKCUe[1].sZai = this.HU.KEICHIGAI_2_SHITA_ZAI_CD;                                        // 鉄筋材質 通情報追加分
            uKCUe[1].iKei = this.HU.KEICHIGAI_2_SHITA_KEI ?? 0;                                       // 鉄筋径 通情報追加分
            uKCUe[1].iHon = this.HU.KEICHIGAI_2_HON ?? 0;                                            // 鉄筋本数 通情報追加分
            uKCUe[1].iTknType = iTknType;
        }
        
        /// <summary>
        /// 主筋初期値を設定(鉄筋初期化から実行)
        /// </summary>
        void setShukinInitTekinZaiHon()
        {
            int i;                                                          //カウンタ
            // A reference to the previous table is kept before uTCurKai is replaced, so its
            // iHonUse values can be carried into the new one.
            typeCalTetsuBui[,] sTCurKaiBuf = uTCurKai;
            typeCalTetsuBui[] sKCCurKaiBuf = new typeCalTetsuBui[2];
            sKCCurKaiBuf[0] = sTCurKaiBuf[0, 1];
            sKCCurKaiBuf[1] = sTCurKaiBuf[1, 1];

            // The fresh arrays leave every field not set below at zero or null, including KC data
            // and iHonUseKC from the last setShukinKCInfo run.
            uTCurKai = new typeCalTetsuBui[2, 4];
            uKCCur = new typeCalTetsuBui[2];
            uKCUe = new typeCalTetsuBui[2];

            // The use counts shift columns within each row: new column 1 takes old column 0's
            // iHonUse, and new column 0 takes old column 2's.
            uTCurKai[0, 1].iHonUse = sTCurKaiBuf[0, 0].iHonUse;
            uTCurKai[1, 1].iHonUse = sTCurKaiBuf[1, 0].iHonUse;
            uTCurKai[0, 0].iHonUse = sTCurKaiBuf[0, 2].iHonUse;
            uTCurKai[1, 0].iHonUse = sTCurKaiBuf[1, 2].iHonUse;
            
            // 鉄筋径・本数格納 通側1本目 
            uTCurKai[0, 0].sZai = this.H.CHUKYAKU_SHUKIN_1_ZAI_CD;          // 鉄筋材質
            uTCurKai[0, 0].iKei = this.H.CHUKYAKU_SHUKIN_1_KEI ?? 0;        // 鉄筋径 
            uTCurKai[0, 0].iHon = this.H.CHUKYAKU_SHUKIN_1_HON ?? 0;        // 鉄筋本数 

            // 鉄筋径・本数格納 柱筋本体
            uTCurKai[0, 1].sZai = this.H.CHUTO_SHUKIN_1_ZAI_CD;             // 鉄筋材質
            uTCurKai[0, 1].iKei = this.H.CHUTO_SHUKIN_1_KEI ?? 0;           // 鉄筋径 
            uTCurKai[0, 1].iHon = this.H.CHUTO_SHUKIN_1_HON ?? 0;           // 鉄筋本数 

            // 鉄筋径・本数格納 裏通2本目
            uTCurKai[0, 2].sZai = HU.CHUKYAKU_SHUKIN_1_ZAI_CD;              // 鉄筋材質 裏通情報
            uTCurKai[0, 2].iKei = HU.CHUKYAKU_SHUKIN_1_KEI ?? 0;            // 鉄筋径 裏通情報
            uTCurKai[0, 2].iHon = HU.CHUKYAKU_SHUKIN_1_HON ?? 0;            // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 裏柱筋本体
            uTCurKai[0, 3].sZai = HU.CHUTO_SHUKIN_1_ZAI_CD;                 // 鉄筋材質 裏通情報
            uTCurKai[0, 3].iKei = HU.CHUTO_SHUKIN_1_KEI ?? 0;               // 鉄筋径 裏通情報
            uTCurKai[0, 3].iHon = HU.CHUTO_SHUKIN_1_HON ?? 0;               // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 通側2本目
            uTCurKai[1, 0].sZai = H.CHUKYAKU_SHUKIN_2_ZAI_CD;              // 鉄筋材質
            uTCurKai[1, 0].iKei = H.CHUKYAKU_SHUKIN_2_KEI ?? 0;            // 鉄筋径 
            uTCurKai[1, 0].iHon = H.CHUKYAKU_SHUKIN_2_HON ?? 0;            // 鉄筋本数 

            // 鉄筋径・本数格納 柱筋本体
            uTCurKai[1, 1].sZai = H.CHUTO_SHUKIN_2_ZAI_CD;                 // 鉄筋材質
            uTCurKai[1, 1].iKei = H.CHUTO_SHUKIN_2_KEI ?? 0;               // 鉄筋径
            uTCurKai[1, 1].iHon = H.CHUTO_SHUKIN_2_HON ?? 0;               // 鉄筋本数

            // 鉄筋径・本数格納 裏通側2本目
            uTCurKai[1, 2].sZai = HU.CHUKYAKU_SHUKIN_2_ZAI_CD;             // 鉄筋材質 裏通情報
            uTCurKai[1, 2].iKei = HU.CHUKYAKU_SHUKIN_2_KEI ?? 0;           // 鉄筋径 裏通情報
            uTCurKai[1, 2].iHon = HU.CHUKYAKU_SHUKIN_2_HON ?? 0;           // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 裏柱筋本体
            uTCurKai[1, 3].sZai = HU.CHUTO_SHUKIN_2_ZAI_CD;                // 鉄筋材質 裏通情報
            uTCurKai[1, 3].iKei = HU.CHUTO_SHUKIN_2_KEI ?? 0;              // 鉄筋径 裏通情報
            uTCurKai[1, 3].iHon = HU.CHUTO_SHUKIN_2_HON ?? 0;              // 鉄筋本数 裏通情報

            // Every slot of this table is tagged with iTknType 1, while setShinTetsuInitZaiHon
            // leaves its slots at 0.
            for (i = 0; i <= 3; i++)
            {
                uTCurKai[0, i].iTknType = 1;
                uTCurKai[1, i].iTknType = 1;
            }
            
            // In each column, a second bar with no first bar (blank material and zero diameter) is
            // moved up to row 0. Then a second bar equal in material and diameter to the first is
            // merged into it. For example, row 0 ("A", 22, 4) and row 1 ("A", 22, 2) become row 0
            // with 6 bars and an emptied row 1.
            for (i = 0; i <= 3; i++)
            {
                if (string.IsNullOrWhiteSpace(uTCurKai[0, i].sZai) == true && string.IsNullOrWhiteSpace(uTCurKai[1, i].sZai) == false &&
                     uTCurKai[0, i].iKei == 0 && uTCurKai[1, i].iKei != 0)
                {
                    uTCurKai[0, i].sZai = uTCurKai[1, i].sZai;
                    uTCurKai[0, i].iKei = uTCurKai[1, i].iKei;
                    uTCurKai[0, i].iHon = uTCurKai[1, i].iHon;
                    uTCurKai[1, i].sZai = "";
                    uTCurKai[1, i].iKei = 0;
                    uTCurKai[1, i].iHon = 0;
                }
                // getShukinZaiKeiCheck ignores counts, and two empty slots that both hold null
                // material also compare equal. In that case the merge adds zero and sets row 1's
                // material to an empty string.
                if (getShukinZaiKeiCheck(uTCurKai[0, i], uTCurKai[1, i]))
                {
                    uTCurKai[0, i].iHon += uTCurKai[1, i].iHon;
                    uTCurKai[1, i].sZai = "";
                    uTCurKai[1, i].iKei = 0;
                    uTCurKai[1, i].iHon = 0;
                }
            }
            // iShukinCnt is 1 when no second bar remains in columns 0 to 2 after merging, and 0
            // otherwise; column 3 is not checked. chkAutoIkeiAtsu acts only when it is 1.
            sCal2.iShukinCnt = 0;
            if (uTCurKai[1, 0].iKei == 0 && uTCurKai[1, 1].iKei == 0 && uTCurKai[1, 2].iKei == 0)
            {
                sCal2.iShukinCnt = 1;
            }
            // iJoin on each column-2 row marks which column-3 row has the same material and
            // diameter: 1 for row 0, 2 for row 1, and 0 for no match or an empty column-2 slot. If
            // both rows match, the later test leaves 2.
            for (i = 0; i <= 1; i++)
            {
                uTCurKai[i, 2].iJoin = 0;
                if (uTCurKai[i, 2].iKei != 0)
                {
                    if (uTCurKai[i, 2].iKei == uTCurKai[0, 3].iKei && uTCurKai[i, 2].sZai == uTCurKai[0, 3].sZai)
                    {
                        uTCurKai[i, 2].iJoin = 1;
                    }

                    if (uTCurKai[i, 2].iKei == uTCurKai[1, 3].iKei && uTCurKai[i, 2].sZai == uTCurKai[1, 3].sZai)
                    {
                        uTCurKai[i, 2].iJoin = 2;
                    }
                }
            }
            // Rows of columns 0 and 1 are stamped with the current iHiroiCounter.
            uTCurKai[0, 0].iHindex = sCal2.iHiroiCounter;
            uTCurKai[0, 1].iHindex = sCal2.iHiroiCounter;
            uTCurKai[1, 0].iHindex = sCal2.iHiroiCounter;
            uTCurKai[1, 1].iHindex = sCal2.iHiroiCounter;

            // inithon keeps the merged column-1 count, and chkAutoIkeiAtsu compares it with the
            // current iHon to see how far the count has dropped since.
            uTCurKai[0, 1].inithon = uTCurKai[0, 1].iHon;
            uTCurKai[1, 1].inithon = uTCurKai[1, 1].iHon;

            // Diameter-change data is applied only past counter 0 or when MAHASHIRA_KBN is "P". It
            // runs after the table is built and merged because it matches against the merged slots
            // and raises or reduces their counts.
            if (sCal2.iHiroiCounter > 0 || CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) == "P")
            {
                setShukinKCInfo(1);
            }

            // The count is reset only after setShukinKCInfo has subtracted it, so an automatic
            // change is deducted once and later chkAutoIkeiAtsu calls start from zero.
            sCal2.iAutoIkeiHonsu = 0;
        }

        /// <summary>
        /// 主筋初期値を設定(鉄筋初期化から実行)
        /// </summary>
        void setShinTetsuInitZaiHon()
        {
            typeCalTetsuBui[] sKCCurKaiBuf = new typeCalTetsuBui[2];
            uTCurKaiSave = uTCurKai;            //鉄筋保存
            uTCurKai = new typeCalTetsuBui[2, 4];
            uKCCur = new typeCalTetsuBui[2];
            uKCUe = new typeCalTetsuBui[2];

            // The use counts come from uTCurKaiShin rather than the replaced table, shifted as in
            // setShukinInitTekinZaiHon: new column 1 takes its column 0 and new column 0 takes its
            // column 2. Row 1 stays at zero.
            sKCCurKaiBuf[0] = uTCurKaiShin[0, 1];
            uTCurKai[0, 1].iHonUse = uTCurKaiShin[0, 0].iHonUse;
            uTCurKai[0, 0].iHonUse = uTCurKaiShin[0, 2].iHonUse;
            
            // 鉄筋径・本数格納 通側1本目
            uTCurKai[0, 0].sZai = H.SHIN_TEKIN_ZAI_CD;         // 鉄筋材質
            // All four row-0 slots take the single SHIN_TEKIN bar, from H for columns 0 and 1 and
            // from HU for columns 2 and 3.
            uTCurKai[0, 0].iKei = H.SHIN_TEKIN_KEI ?? 0;       // 鉄筋径 
            uTCurKai[0, 0].iHon = H.SHIN_TEKIN_HON ?? 0;       // 鉄筋本数 

            // 鉄筋径・本数格納 柱筋本体
            uTCurKai[0, 1].sZai = H.SHIN_TEKIN_ZAI_CD;                 // 鉄筋材質
            uTCurKai[0, 1].iKei = H.SHIN_TEKIN_KEI ?? 0;               // 鉄筋径
            uTCurKai[0, 1].iHon = H.SHIN_TEKIN_HON ?? 0;               // 鉄筋本数

            // 鉄筋径・本数格納 裏通2本目
            uTCurKai[0, 2].sZai = HU.SHIN_TEKIN_ZAI_CD;              // 鉄筋材質 裏通情報
            uTCurKai[0, 2].iKei = HU.SHIN_TEKIN_KEI ?? 0;            // 鉄筋径 裏通情報
            uTCurKai[0, 2].iHon = HU.SHIN_TEKIN_HON ?? 0;            // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 裏柱筋本体
            uTCurKai[0, 3].sZai = HU.SHIN_TEKIN_ZAI_CD;                 // 鉄筋材質 裏通情報
            uTCurKai[0, 3].iKei = HU.SHIN_TEKIN_KEI ?? 0;               // 鉄筋径 裏通情報
            uTCurKai[0, 3].iHon = HU.SHIN_TEKIN_HON ?? 0;               // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 通側2本目 新時はクリア
            uTCurKai[1, 0].iKei = 0;            // 鉄筋径 
            uTCurKai[1, 0].iHon = 0;            // 鉄筋本数 

            uTCurKai[1, 1].iKei = 0;            // 鉄筋径
            uTCurKai[1, 1].iHon = 0;            // 鉄筋本数

            // 鉄筋径・本数格納 裏通側2本目
            uTCurKai[1, 2].iKei = 0;            // 鉄筋径 裏通情報
            uTCurKai[1, 2].iHon = 0;            // 鉄筋本数 裏通情報

            // 鉄筋径・本数格納 裏柱筋本体
            uTCurKai[1, 3].iKei = 0;            // 鉄筋径 裏通情報
            uTCurKai[1, 3].iHon = 0;            // 鉄筋本数 裏通情報

            // Row 1 keeps its default of 0 as well, so every slot ends with iTknType 0.
            for (int i = 0; i <= 3; i++)
            {
                uTCurKai[0, i].iTknType = 0;
            }

            // With one bar per slot, iShukinCnt is fixed at 1 and no merge step is needed. Only
            // column 2 row 0 is tested against column 3 row 0 for iJoin, and setShukinKCInfo is
            // not called.
            sCal2.iShukinCnt = 1;
            uTCurKai[0, 2].iJoin = 0;
            if (uTCurKai[0, 2].iKei != 0)
            {
                if (uTCurKai[0, 2].iKei == uTCurKai[0, 3].iKei && uTCurKai[0, 2].sZai == uTCurKai[0, 3].sZai)
                {
                    uTCurKai[0, 2].iJoin = 1;

                }
            }
            // Row 1 is stamped with 0 instead of the counter and its inithon is 0, matching its
            // empty slots.
            uTCurKai[0, 0].iHindex = sCal2.iHiroiCounter;
            uTCurKai[0, 1].iHindex = sCal2.iHiroiCounter;
            uTCurKai[1, 0].iHindex = 0;
            uTCurKai[1, 1].iHindex = 0;


            uTCurKai[0, 1].inithon = uTCurKai[0, 1].iHon;
            uTCurKai[1, 1].inithon = 0;

            // Any automatic diameter-change count is cleared here without being deducted.
            sCal2.iAutoIkeiHonsu = 0;
        }

        /// <summary>
        /// 主筋結合チェック
        /// </summary>
        /// <param name="uJoin1">[CALC]鉄筋情報(主筋本体)</param>
        /// <param name="uJoin2">[CALC]鉄筋情報(主筋前通)</param>
        /// <param name="iTypeKei">[CALC]0:径本数 1:鉄材径本数</param>
        /// <returns></returns>
        bool chkShukinJoinTekinKei(typeCalTetsuBui uJoin1, typeCalTetsuBui uJoin2, int iTypeKei = 0)
        {
            bool chkRet = false;
            string wZai;
            int wKei;
            int wHon;

            // With iTypeKei 1, uJoin2 is compared through its KC (lower diameter-change) fields;
            // otherwise it is compared through its main fields.
            if (iTypeKei == 1)
            {
                wZai = uJoin2.sZaiKC;
                wKei = uJoin2.iKeiKC;
                wHon = uJoin2.iHonKC;
            }
            else
            {
                wZai = uJoin2.sZai;
                wKei = uJoin2.iKei;
                wHon = uJoin2.iHon;
            }

            // 親柱の階により鉄筋径の異なるものを同一で考える場合
            if (keisanJoken.HASHIRA_KEICHIGAI_ASETSU_FLG == true && iTypeKei == 0)
            {
                // 10w異形 差径干渉回避によるチェック
                if (chkAutoIkeiAtsu(uJoin1, uJoin2))
                {
                    // A true result here means the diameters differ by 1 to 5, and the call may
                    // already have recorded the change in HU, uKCUe and sCal2.iAutoIkeiHonsu.
                    chkRet = true;
                }
                else
                {
                    chkRet = false;
                }
            }

            // The material and diameter rule decides whenever the automatic test was skipped or
            // returned false, so with the flag set, equal bars still match here.
            if (chkRet == false)
            {
                // [平根]柱主筋、HASHIRA_SHUKIN_DOUITSU_KEI_BETSU_ZAI_CALC_TYPE
                if (keisanJoken.HASHIRA_SHUKIN_DOUITSU_KEI_BETSU_ZAI_CALC_TYPE == 0)
                {
                    // 材質・径の比較
                    if (uJoin1.sZai == wZai && uJoin1.iKei == wKei)
                    {
                        // Setting 0 needs both material and diameter to match, while any other
                        // value matches on diameter alone. For example, ("A", 22) against ("B",
                        // 22) passes only under the other value.
                        chkRet = true;
                    }
                    else
                    {
                        chkRet = false;
                    }
                }
                else
                {
                    // 径のみの比較
                    if (uJoin1.iKei == wKei)
                    {
                        chkRet = true;
                    }
                    else
                    {
                        chkRet = false;
                    }
                }
            }

            // 干渉回避先本数が０本の場合対象外とする。
            if (chkRet == true && wHon <= 0)
            {
                // A target with no bars never matches, whichever test succeeded; for example, KC
                // data with iHonKC 0 under iTypeKei 1 fails.
                chkRet = false;
            }

            return chkRet;
        }

        /// <summary>
        /// 材質径本の比較チェック
        /// </summary>
        /// <param name="uJoin1">[CALC]鉄筋情報(主筋本体)</param>
        /// <param name="uJoin2">[CALC]鉄筋情報(主筋前通)</param>
        /// <returns></returns>
        bool getShukinZaiKeiCheck(typeCalTetsuBui uJoin1, typeCalTetsuBui uJoin2)
        {
            // Counts and KC fields are ignored. Material uses string equality, so null and an
            // empty string do not match each other, while two nulls do.
            bool chkRet = false;
            if (uJoin1.sZai == uJoin2.sZai && uJoin1.iKei == uJoin2.iKei)
            {
                chkRet = true;
            }
            else
            {
                chkRet = false;
            }

            return chkRet;
        }

        /// <summary>
        /// [柱計算]10wフラット異形角部配根の計算 10wは上下2本までの両側の主筋径が同一か
        /// </summary>
        /// <param name="uJoin1">[CALC]鉄筋情報(主筋本体)</param>
        /// <param name="uJoin2">[CALC]鉄筋情報(比較対象)</param>
        /// <returns></returns>
        bool chkAutoIkeiAtsu(typeCalTetsuBui uJoin1, typeCalTetsuBui uJoin2)
        {
            // Two bars whose diameters differ by 1 to 5 are accepted as one only for H.KAI_SEQ of
            // 2 or more, when iShukinCnt is 1 and uJoin2 has bars. For example, diameters 25 and
            // 22 differ by 3 and qualify, while 25 and 19 differ by 6 and do not.
            bool chkRet = false;

            if (H.KAI_SEQ >= 2 　&& /*親柱２階以上ではNG*/
             sCal2.iShukinCnt == 1 &&   /*主筋１本配根の場合 2本部分は10wの主筋数が自由に入るから配根処理に影響が出る。*/
              uJoin1.iKei != uJoin2.iKei　&& /*主筋径が違う場合 */
                Math.Abs(uJoin1.iKei - uJoin2.iKei) <= 5 && /* 差径 */
                 uJoin2.iHon > 0)  /* 10wの主筋数は１本以上 */
            {
                #region 下段2本の鉄筋情報（比較対象である下２つの鉄筋情報が出力前の為、柱2段から採用として作り込み）
                // The first pair accepted while uKCUe is still all zero is written into HU's first
                // change entry, with uJoin2 as the upper bar and uJoin1 as the lower bar, and into
                // uKCUe[0]. These HU fields are the ones setShukinKCInfo reads.
                if (uKCUe[0].iHon == 0　&& uKCUe[1].iHon == 0 && uKCUe[0].iKei == 0 && uKCUe[1].iKei == 0)
                {
                    HU.KEICHIGAI_1_UE_ZAI_CD = uJoin2.sZai;          /* 上側鉄筋材質 */
                    HU.KEICHIGAI_1_UE_KEI = uJoin2.iKei;             /* 上側鉄筋径 */
                    HU.KEICHIGAI_1_SHITA_ZAI_CD = uJoin1.sZai;       /* 下側鉄筋材質 */
                    HU.KEICHIGAI_1_SHITA_KEI = uJoin1.iKei;          /* 下側鉄筋径 */
                    // The count is the smaller of the two, and on a tie uJoin1's count is used.
                    // For example, uJoin1 with 6 bars and uJoin2 with 4 bars gives 4.
                    if (uJoin1.iHon > uJoin2.iHon)
                    {
                        HU.KEICHIGAI_1_HON = uJoin2.iHon;            /* 配筋本数の小さい方が10w上部の配根対象数なので*/
                    }
                    else
                    {
                        HU.KEICHIGAI_1_HON = uJoin1.iHon;
                    }

                    // 鉄筋径・本数格納 裏通側2本目 裏通情報
                    uKCUe[0].sZai = HU.KEICHIGAI_1_UE_ZAI_CD;              /* 鉄筋材質 裏通情報 */
                    // The casts cannot meet null because the fields were assigned just above.
                    uKCUe[0].iKei = (int)HU.KEICHIGAI_1_UE_KEI;            /* 鉄筋径 裏通情報 */
                    uKCUe[0].iHon = (int)HU.KEICHIGAI_1_HON;               /* 鉄筋本数 裏通情報 */

                    // The recorded count lets setShukinKCInfo deduct it from column 0's iHonUse
                    // and lets later calls reuse the change.
                    sCal2.iAutoIkeiHonsu = uKCUe[0].iHon;
                    chkRet = true;
                }
                else if (sCal2.iAutoIkeiHonsu > 0 && sCal2.iAutoIkeiHonsu > (uJoin1.inithon - uJoin1.iHon))
                {
                    // Once a change exists, a pair that passes the diameter tests is accepted
                    // while the recorded count exceeds how far uJoin1's iHon has dropped below its
                    // inithon. For example, count 4, inithon 6 and iHon 4 give 4 > 2 and pass,
                    // while iHon 2 gives 4 > 4 and fails.
                    chkRet = true;
                }
                #endregion
            }

            return chkRet;
        }

        /// <summary>
        /// 補強金物の長さ取得(L,R,LR)
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="sHokyokinKbn"></param>
        /// <param name="eTeiType"></param>
        /// <returns></returns>
        decimal getHokyokinTeiLen(string sZai, int? iKei, string sHokyokinKbn, eTEI_TYPE eTeiType)
        {
            // Hardware class "L" gives a left length only, the larger of L3 and L2. "H" gives a
            // right length only, the larger of L1 and L2. Any other class leaves both lengths at
            // 0.
            decimal iBufLenL = 0, iBufLenR = 0; ;
            // All three candidate lengths are computed from the given material and diameter,
            // whichever class is used.
            decimal L1 = getCalTei_L1(sZai, iKei);
            decimal L2 = getCalTei_L2(sZai, iKei);
            decimal L3 = getCalTei_L3(sZai, iKei);

            //補強金物
            switch (sHokyokinKbn)
            {
                case "L":
                    if (L3 >= L2)
                    {
                        iBufLenL = L3;                // 基準となるデータの主筋径にて定着長さ算出
                        iBufLenR = 0;                // 基準となるデータの主筋径にて定着長さ算出
                    }
                    else
                    {
                        iBufLenL = L2;                // 基準となるデータの主筋径にて定着長さ算出
                        iBufLenR = 0;                // 基準となるデータの主筋径にて定着長さ算出
                    }
                    break;
                case "H":
                    if (L1 >= L2)
                    {
                        iBufLenL = 0;                // 基準となるデータの主筋径にて定着長さ算出
                        iBufLenR = L1;                // 基準となるデータの主筋径にて定着長さ算出
                    }
                    else
                    {
                        iBufLenL = 0;                // 基準となるデータの主筋径にて定着長さ算出
                        iBufLenR = L2;                // 基準となるデータの主筋径にて定着長さ算出
                    }
                    break;
            }

            // eTeiType selects the left, right or summed length. For example, class "L" with L3
            // 500 and L2 400 returns 500 for L and ALL and 0 for R. Any other eTeiType value
            // returns 0.
            switch (eTeiType)
            {
                case eTEI_TYPE.L:
                    return iBufLenL;
                case eTEI_TYPE.R:
                    return iBufLenR;
                case eTEI_TYPE.ALL:
                    return iBufLenL + iBufLenR;
                default:
                    return 0;
            }

        }
    }
}
