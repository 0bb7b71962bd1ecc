/*
 * Computes column reinforcement counts and calculation records: hoop counts at joints and coupler
 * zones, hoop locations from a pitch, Mahashira bars, kanzashi bars, and joint records built by
 * three joint builders. All methods read shared state in H, uHashiraKijun, keisanJoken, sCal and
 * sCal2. Several also write back into sCal2 (iTkfg, dCouplerLen) or into the UdtKeisan passed to
 * them. Bar records come from getHashiraKeisanRrecord, are filled field by field and are stored
 * with SetKeisanRecord. Joint records come from getShukinTgtData or getMahashiraTgtData, which
 * choose a builder by the code GetBuiKeiTgtConf returns. getShukinKikaishikiData fills
 * sCal2.dCouplerLen only while it is not yet positive, and getHpkinCouplerTekinHon reads that
 * value, so coupler hoop counts depend on the builder having run first.
 */
using K_RC_COMMON_LIB.Utility;
using System;

using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    ///   柱の鉄筋数量算出処理
    /// </summary>
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        ///   仕口部フープ筋の本数を取得する
        /// </summary>
        /// <param name="iKei">径</param>
        /// <returns>本数 : (Integer)</returns>
        private int getHpkinShiguchiTekinHon(int? iKei)
        {
            // Starting at 0 means a zero or null pitch, or a calc type outside 0–3, returns 0,
            // because each later rule needs a nonzero pitch or an already positive count.
            int psiTekinHon = 0;

            // A null joint pitch becomes 0, and every division below is guarded by dHpkinPitch !=
            // 0, so that case produces no hoops.
            decimal dHpkinPitch = (H.HOOP_SHIGUCHI_GAISHU_PITCH_METER ?? 0);
            // Each calc type divides beam depth sCal.dHarisei by the pitch and rounds it with
            // M_Round to zero places, then adjusts it by bar diameter. With dHarisei 0.8 and pitch
            // 0.1 the base is 8.
            switch (uHashiraKijun.SHIGUCHI_HOOP_HOKYO_CALC_TYPE)
            {
                case 0:
                    // 「HO」で計算
                    if (dHpkinPitch != 0)
                    {
                        // Type 0 takes the plain base with no diameter adjustment.
                        psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1);
                    }
                    break;
                // Type 1 uses the plain base when this column's X+Y equals the next one's, or when
                // the next sum is 0. When the sums differ, a diameter of 13 or more adds 2. A
                // smaller or null diameter subtracts 2 and sets sCal2.iTkfg to 1, so a base of 8
                // becomes 10 or 6.
                case 1:
                    // 「(X+Y)」で計算
                    if (sCal.dXm + sCal.dYm == sCal.dXNext + sCal.dYNext)
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1);
                        }
                    }
                    else if (sCal.dXNext + sCal.dYNext != 0)
                    {
                        // 片継ぎ？
                        if ((iKei ?? 0) >= 13
                            && iKei != null)
                        {
                            if (dHpkinPitch != 0)
                            {
                                psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) + 2;
                            }
                        }
                        else
                        {
                            if (dHpkinPitch != 0)
                            {
                                psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) - 2;
                                // iTkfg records which reduction was applied: 1 for the −2 cases
                                // and 2 for the −1 case of type 2.
                                sCal2.iTkfg = 1;
                            }
                        }
                    }
                    else
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1);
                        }
                    }
                    break;
                // Type 2 tests for a diameter of exactly 13, not 13 or more. Diameter 13 keeps the
                // base, and any other or null diameter takes one away and sets iTkfg to 2, so 8
                // becomes 7.
                case 2:
                    // 「X」で計算
                    if ((iKei ?? 0) == 13
                        && iKei != null)
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1);
                        }
                    }
                    else
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) - 1;
                            sCal2.iTkfg = 2;
                        }
                    }

                    break;
                // Type 3 applies the same ±2 diameter rule as the mismatched case of type 1,
                // without comparing the X+Y sums.
                case 3:
                    // 「Y」で計算
                    if ((iKei ?? 0) >= 13
                        && iKei != null)
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) + 2;
                        }
                    }
                    else
                    {
                        if (dHpkinPitch != 0)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) - 2;
                            sCal2.iTkfg = 1;
                        }
                    }
                    // Once this switch ends, a positive count for a column with iTop 0 whose beam
                    // depth equals storey height sCal.dKaidaka is replaced by base + 1 (8 becomes
                    // 9 in the example). This drops any ±2 or −1 adjustment and clears iTkfg.
                    break;
            }

            // 本数があり、梁せいが階高と同じ場合
            if (psiTekinHon > 0 && sCal.iTop == 0 && sCal.dHarisei == sCal.dKaidaka && dHpkinPitch != 0)
            {
                // 本数を１足す
                psiTekinHon = (int)CommonUtility.M_Round(sCal.dHarisei / dHpkinPitch, 0, 1) + 1;
                // 引き無し
                sCal2.iTkfg = 0;
            }

            // HASHIRA_SHUBETSU_KBN 3(内外通し鉄筋)
            // パネルゾーン距離があった場合
            if (H.HASHIRA_SHUBETSU_KBN == "3" && dHpkinPitch != 0 && sCal.dPanelZoneHM != 0)
            {
                // For column type "3" with a nonzero panel-zone distance, this switch discards the
                // beam-depth result and repeats the same rules on sCal.dPanelZoneHM. Unlike the
                // first pass it does not set iTkfg, so a flag set above stays unless the equality
                // check below resets it.
                switch (uHashiraKijun.SHIGUCHI_HOOP_HOKYO_CALC_TYPE)
                {
                    // With a panel zone of 0.6 and pitch 0.1, type 0 gives 6, and the other types
                    // adjust that base exactly as in the first pass.
                    case 0:
                        //　「HO」で計算
                        psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1);
                        break;
                    case 1:
                        // 「(X+Y)」で計算
                        if (sCal.dXm + sCal.dYm == sCal.dXNext + sCal.dYNext)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1);
                        }
                        else
                        {
                            // 片継ぎ？
                            if (sCal.dXNext + sCal.dYNext != 0)
                            {
                                if ((iKei ?? 0) >= 13
                                    && iKei != null)
                                {
                                    psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) + 2;
                                }
                                else
                                {
                                    psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) - 2;
                                }
                            }
                            else
                            {
                                psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1);
                            }
                        }

                        break;
                    case 2:
                        // 「X」で計算
                        if ((iKei ?? 0) == 13
                            && iKei != null)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1);
                        }
                        else
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) - 1;
                        }

                        break;
                    case 3:
                        // 「Y」で計算
                        if ((iKei ?? 0) >= 13
                            && iKei != null)
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) + 2;
                        }
                        else
                        {
                            psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) - 2;
                        }
                        break;
                }
                // 本数があり、パネルゾーン距離が階高と同じ場合
                if (psiTekinHon > 0 && sCal.iTop == 0 && sCal.dPanelZoneHM == sCal.dKaidaka)
                {
                    // 本数を１足す
                    psiTekinHon = (int)CommonUtility.M_Round(sCal.dPanelZoneHM / dHpkinPitch, 0, 1) + 1;
                    // 引き無し
                    sCal2.iTkfg = 0;
                }
            }
            // The count can fall below zero when the base is 0 or 1 and a −1 or −2 adjustment
            // applies, since the +1 rules act only on positive counts.
            return psiTekinHon;
        }

        /// <summary>
        /// カプラー部フープ筋の本数を取得する
        /// </summary>
        /// <param name="sHashiraShu">柱種別区分 (String)</param>
        /// <param name="iShori">処理 (Integer)</param>
        /// <returns>本数 (Integer)</returns>
        private int getHpkinCouplerTekinHon(string sHashiraShu, int iShori)
        {
            int psiTekinHon = 0;
            // This uses the general hoop pitch rather than the joint pitch used by
            // getHpkinShiguchiTekinHon. An iShori other than 1 or 2 returns 0.
            decimal dHpkinPitch = (H.HOOP_IPAN_GAISHU_PITCH_METER ?? 0);

            // パターン①（沖縄）
            if (iShori == 1)
            {
                // Pattern 1 for column type "3" with a panel zone counts over storey height minus
                // panel zone minus coupler length. Example: (3.5 − 0.9 − 0.1) / 0.1 = 25, plus 1
                // gives 26.
                if (sHashiraShu == "3" && sCal.dPanelZoneHM != 0 && dHpkinPitch != 0)
                {
                    decimal workHon = (sCal.dKaidaka - sCal.dPanelZoneHM - sCal2.dCouplerLen) / dHpkinPitch;
                    psiTekinHon = (int)CommonUtility.M_Round(workHon, 0, 1) + 1;
                }
                else
                {
                    if (dHpkinPitch != 0)
                    {
                        // Otherwise sCal.dHO minus the coupler length is divided by the pitch and
                        // 2 is added, so (3.0 − 0.2) / 0.1 = 28 becomes 30.
                        psiTekinHon = (int)CommonUtility.M_Round((sCal.dHO - sCal2.dCouplerLen) / dHpkinPitch, 0, 1) + 2;
                    }
                    else
                    {
                        psiTekinHon = 0;
                    }
                }
            }
            // パターン②（九州）
            else if (iShori == 2)
            {
                if (dHpkinPitch != 0)
                {
                    // Pattern 2 counts only over the coupler length, at half the pitch: 0.2 / (0.1
                    // / 2) = 4.
                    psiTekinHon = (int)CommonUtility.M_Round(sCal2.dCouplerLen / (dHpkinPitch / 2), 0, 1);
                }
            }

            return psiTekinHon;
        }

        /// <summary>
        ///   フープ筋の箇所数をピッチから算出する
        /// </summary>
        /// <param name="dPitm">ピッチ</param>
        /// <returns>箇所数 : (Integer)</returns>
        private int getHoopkinKyotsuTekinKasho(decimal? dPitm)
        {
            int psiTekinKasho = 0;

            // A null pitch becomes 0 only for the division. The check below still tests the
            // original nullable value.
            decimal dPitm1 = (dPitm ?? 0);

            // ピッチ > 0
            if (dPitm > 0
                && dPitm != null)
            {
                // Locations are the rounded HO / pitch plus 1, counting both ends: HO 3.0 at pitch
                // 0.2 gives 15 + 1 = 16. A zero, negative or null pitch gives 0.
                psiTekinKasho = (int)CommonUtility.M_Round(sCal.dHO / dPitm1, 0, 1) + 1;
            }

            return psiTekinKasho;
        }

        /// <summary>
        ///   スパイラル補助筋の箇所数を取得する
        /// </summary>
        /// <returns>箇所数 : (Integer)</returns>
        private int getSpSbHpkinTekinKasho()
        {
            // The same location rule is used here with the SP_SUB pitch, and with the DAIYA pitch
            // in the next method.
            return this.getHoopkinKyotsuTekinKasho(this.H.SP_SUB_PITCH_METER);
        }

        /// <summary>
        ///   ダイヤフープの箇所数を取得する
        /// </summary>
        /// <returns>箇所数 : (Integer)</returns>
        private int getDaiyaHpkinTekinKasho()
        {
            return this.getHoopkinKyotsuTekinKasho(this.H.DAIYA_PITCH_METER);
        }

        /// <summary>
        ///   間柱計算値を設定
        /// </summary>
        private void setMahashiraData()
        {
            // 柱頭主筋１
            setMahashiraDataSb(H.CHUTO_SHUKIN_1_ZAI_CD, H.CHUTO_SHUKIN_1_KEI, H.CHUTO_SHUKIN_1_HON, 1);
            // 柱頭主筋２
            setMahashiraDataSb(H.CHUTO_SHUKIN_2_ZAI_CD, H.CHUTO_SHUKIN_2_KEI, H.CHUTO_SHUKIN_2_HON, 1);
            // 芯鉄筋
            setMahashiraDataSb(H.SHIN_TEKIN_ZAI_CD, H.SHIN_TEKIN_KEI, H.SHIN_TEKIN_HON, 16);
        }

        /// <summary>
        ///   間柱計算値をそれぞれの鉄筋に設定
        /// </summary>
        /// <param name="sZai">材質コード (String)</param>
        /// <param name="iKei">径 (Integer)</param>
        /// <param name="iHon">本数 (Integer)</param>
        /// <param name="iNameCode">名前コード (Integer)</param>
        private void setMahashiraDataSb(string sZai, int? iKei, int? iHon, int iNameCode)
        {

            // A null diameter or count becomes 0. A missing diameter skips the record entirely,
            // while a missing count yields a record with TEKIN_HON 0.
            iKei = iKei ?? 0;
            iHon = iHon ?? 0;

            UdtKeisan udtTekinKeisan = null;

            if (iKei > 0 && iKei != null)
            {
                // A record is built only for a positive diameter; otherwise nothing at all is
                // stored.
                udtTekinKeisan = getHashiraKeisanRrecord();

                udtTekinKeisan.BUZAI_CD = 3;
                udtTekinKeisan.TEKIN_NM = getTekinName(iNameCode);
                udtTekinKeisan.TEKIN_TYPE = 0;
                udtTekinKeisan.ZAI_CD = sZai;
                udtTekinKeisan.TEKIN_KEI = iKei;
                // Bar length is HO passed through MRnd20. Both anchorages use the same IPAN_TEI
                // length, so TEI_LEN is twice that length.
                udtTekinKeisan.TEKIN_LEN = CommonUtility.MRnd20(sCal.dHO);
                udtTekinKeisan.HIDARI_TEI_LEN = getHashiraTeichakuTsugiteNagasa(N010_HashiraKeisan.eTEI_TGT.IPAN_TEI, sZai, iKei);
                udtTekinKeisan.MIGI_TEI_LEN = udtTekinKeisan.HIDARI_TEI_LEN;

                udtTekinKeisan.TEI_LEN = udtTekinKeisan.HIDARI_TEI_LEN + udtTekinKeisan.MIGI_TEI_LEN;

                udtTekinKeisan.TEKIN_HON = iHon;

                // When chkF1Tgt returns 0 the bar gets no joints. Otherwise TGT_LEN is looked up
                // only when getMahashiraTgtKasho finds at least one location.
                if (chkF1Tgt() == 0)
                {
                    // 継手対象外
                    udtTekinKeisan.TGT_KASHO = 0;
                    udtTekinKeisan.TGT_LEN = 0;
                }
                else
                {
                    udtTekinKeisan.TGT_KASHO = getMahashiraTgtKasho(iKei);
                    udtTekinKeisan.TGT_LEN =
                        (udtTekinKeisan.TGT_KASHO == 0) ? 0 : getHashiraTeichakuTsugiteNagasa(N010_HashiraKeisan.eTEI_TGT.TGT, sZai, iKei);
                }

                // Total length, converted anchorage length and quantity are derived from fields
                // already set on the record. These lines must stay after the length, anchorage and
                // joint fields, and in this order.
                udtTekinKeisan.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(udtTekinKeisan);
                udtTekinKeisan.TEKIN_BAISU = sCal.iDaisu;

                udtTekinKeisan.TEKIN_KASHO = 1;
                udtTekinKeisan.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(udtTekinKeisan.TEKIN_TOTAL_LEN);
                udtTekinKeisan.TEKIN_SURYO = SetCalcTekinSuryo(udtTekinKeisan);
                udtTekinKeisan.TEKIN_JURYO = 0; // 2014.04.28追加
                udtTekinKeisan.PC_KBN_CD = sCal2.sPc;
                udtTekinKeisan.PC_KBN_CD_SUB = sCal2.sPcsb;
                udtTekinKeisan.MEMO = "M(13)";

                // 2014.04.28追加
                UdtKeisan uTgtDr = getMahashiraTgtData(udtTekinKeisan);

                // 数量が0以外なら格納
                if (udtTekinKeisan.TEKIN_SURYO != 0 || udtTekinKeisan.TEKIN_SURYO == null)
                {
                    // The joint record is built before this store because the mechanical builder
                    // can reset TEKIN_TYPE on this same record. The bar is stored when its
                    // quantity is nonzero or null, and the joint record is stored whenever one was
                    // returned.
                    SetKeisanRecord(udtTekinKeisan);
                }

                // 継手データがあったら格納
                if (uTgtDr != null)
                {
                    SetKeisanRecord(uTgtDr);
                }
            }
        }

        /// <summary>
        ///   ガス圧接継手データを取得する
        /// </summary>
        /// <param name="iHon">継手数 (Integer)</param>
        /// <param name="uKeisan">計算データ型 (UdtKeisan)</param>
        /// <param name="kcUeTekinKei">相手側鉄筋径 (Integer, Optional)</param>
        /// <returns>計算データ型 : (UdtKeisan)</returns>
        private UdtKeisan getShukinGasuAtsuData(int iHon, UdtKeisan uKeisan, int kcUeTekinKei = 0)
        {
            int piKeiShou;
            int piKeiDai;

            // Orders the two diameters; a partner diameter of 0 means none, so both take the bar's
            // own diameter. Bar 22 with partner 19 gives small 19 and large 22, and bar 19 with
            // partner 22 gives the same pair.
            if ((uKeisan.TEKIN_KEI ?? 0) > kcUeTekinKei)
            {
                piKeiShou = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
                piKeiDai = (uKeisan.TEKIN_KEI ?? 0);
            }
            else
            {
                piKeiShou = (uKeisan.TEKIN_KEI ?? 0);
                piKeiDai = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
            }

            int piHon = (uKeisan.TEKIN_HON ?? 0);
            int piKasho = (uKeisan.TEKIN_KASHO ?? 0);
            UdtKeisan pdSetd = null;
            // Quantity is joints × bars × locations × sCal.iDaisu, passed through MRnd20: 2 joints
            // on 4 bars at 1 location for 3 units gives 24. A zero in any factor returns null, so
            // callers must accept null.
            decimal dSuryo = CommonUtility.MRnd20(iHon * piHon * piKasho * sCal.iDaisu);

            // updNeg 2014.08.29対応
            // 数量が 0 以下のデータは計算データに格納しない。
            if (dSuryo > 0)
            {
                // 計算データ型に値設定
                pdSetd = getHashiraKeisanRrecord();

                // BUZAI_CD 4 marks this builder's records; the mechanical and welded builders use
                // 7 and 9.
                pdSetd.BUZAI_CD = 4;

                // ガス圧接_小径
                pdSetd.GASATSU_KEI_SHO = piKeiShou;

                // ガス圧接_大径
                pdSetd.GASATSU_KEI_DAI = piKeiDai;

                // ガス圧接_本数１
                pdSetd.GASATSU_HON_1 = iHon;

                // ガス圧接_本数２
                pdSetd.GASATSU_HON_2 = piHon;

                // ガス圧接_箇所
                pdSetd.GASATSU_KASHO = piKasho;

                // ガス圧接_倍数
                pdSetd.GASATSU_BAISU = sCal.iDaisu;

                // ガス圧接_数量
                pdSetd.GASATSU_SURYO = dSuryo;

                pdSetd.KUTAI_KBN_CD = H.KUTAI_KBN_CD; // 躯体区分CD
                pdSetd.PC_KBN_CD = sCal2.sPc; // 計算データＰＣ区分
                pdSetd.PC_KBN_CD_SUB = sCal2.sPcsb; // 計算データＰＣ区分サブ
            }

            return pdSetd;
        }

        /// <summary>
        ///   機械式継手データを取得する
        /// </summary>
        /// <param name="iHon">継手数 (Integer)</param>
        /// <param name="uKeisan">計算データ型 (UdtKeisan)</param>
        /// <param name="kcUeTekinKei">相手側鉄筋径 (Integer, Optional)</param>
        /// <returns>計算データ型 : (UdtKeisan)</returns>
        /// <remarks>
        /// カプラー長さは初回のみ代入する
        /// </remarks>
        private UdtKeisan getShukinKikaishikiData(int iHon, UdtKeisan uKeisan, int kcUeTekinKei = 0)
        {
            int piKeiShou;
            int piKeiDai;

            // 変換
            if ((uKeisan.TEKIN_KEI ?? 0) > kcUeTekinKei)
            {
                // Uses the same small/large diameter ordering as getShukinGasuAtsuData.
                piKeiShou = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
                piKeiDai = (uKeisan.TEKIN_KEI ?? 0);
            }
            else
            {
                piKeiShou = (uKeisan.TEKIN_KEI ?? 0);
                piKeiDai = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
            }

            int piHon = (uKeisan.TEKIN_HON ?? 0);
            int piKasho = (uKeisan.TEKIN_KASHO ?? 0);
            UdtKeisan pdSetd = null;
            decimal dSuryo = CommonUtility.MRnd20(iHon * piHon * piKasho * sCal.iDaisu);

            // updNeg 2014.08.29対応
            // 数量が 0 以下のデータは計算データに格納しない。
            if (dSuryo > 0)
            {
                // 計算データ型に値設定
                pdSetd = getHashiraKeisanRrecord();

                pdSetd.BUZAI_CD = 7;
                // With the substitution flag set, the joint record gets type 3 and the source
                // bar's TEKIN_TYPE is reset to 0. The caller's record sees that change because it
                // is the same object.
                if (keisanJoken.HASHIRA_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG == true)
                {
                    pdSetd.KIKAISHIKI_TEKIN_TYPE = 3;
                    uKeisan.TEKIN_TYPE = 0;
                }
                else
                {
                    pdSetd.KIKAISHIKI_TEKIN_TYPE = uKeisan.TEKIN_TYPE;
                }

                pdSetd.KIKAISHIKI_ZAI_CD = uKeisan.ZAI_CD; // 機械式継手_材質
                pdSetd.KIKAISHIKI_KEI_SHO = piKeiShou; // 機械式継手_小径
                pdSetd.KIKAISHIKI_KEI_DAI = piKeiDai; // 機械式継手_大径
                pdSetd.KIKAISHIKI_HON_1 = iHon; // 機械式継手_本数１
                pdSetd.KIKAISHIKI_HON_2 = piHon; // 機械式継手_本数２
                pdSetd.KIKAISHIKI_KASHO = piKasho; // 機械式継手_箇所
                pdSetd.KIKAISHIKI_BAISU = sCal.iDaisu; // 機械式継手_倍数
                pdSetd.KIKAISHIKI_SURYO = dSuryo; // 機械式継手_数量
                pdSetd.KUTAI_KBN_CD = H.KUTAI_KBN_CD; // 躯体区分CD
                pdSetd.PC_KBN_CD = sCal2.sPc; // 計算データＰＣ区分
                pdSetd.PC_KBN_CD_SUB = sCal2.sPcsb; // 計算データＰＣ区分サブ

                // 計算データ格納時のカプラー長さ設定
                if (chkCalCoupler() && sCal2.dCouplerLen <= 0)
                {
                    // The first call that reaches here with coupler checking on stores the coupler
                    // length for this diameter times the joint count. Later calls leave it alone
                    // because it is then positive, and getHpkinCouplerTekinHon reads this value.
                    sCal2.dCouplerLen = GetCouplerKeiToLen(uKeisan.TEKIN_KEI ?? 0) * iHon;
                }
            }

            return pdSetd;
        }

        /// <summary>
        ///   溶接継手データを取得する
        /// </summary>
        /// <param name="iHon">継手数 (Integer)</param>
        /// <param name="uKeisan">計算データ型 (UdtKeisan)</param>
        /// <param name="kcUeTekinKei">相手側鉄筋径 (Integer, Optional)</param>
        /// <returns>計算データ型 : (UdtKeisan)</returns>
        private UdtKeisan getShukinGasuYosetsuData(int iHon, UdtKeisan uKeisan, int kcUeTekinKei = 0)
        {
            int piKeiShou;
            int piKeiDai;

            // 変換
            if ((uKeisan.TEKIN_KEI ?? 0) > kcUeTekinKei)
            {
                // Uses the same diameter ordering as the other two joint builders.
                piKeiShou = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
                piKeiDai = (uKeisan.TEKIN_KEI ?? 0);
            }
            else
            {
                piKeiShou = (uKeisan.TEKIN_KEI ?? 0);
                piKeiDai = (kcUeTekinKei != 0 ? kcUeTekinKei : (uKeisan.TEKIN_KEI ?? 0));
            }

            int piHon = (uKeisan.TEKIN_HON ?? 0);
            int piKasho = (uKeisan.TEKIN_KASHO ?? 0);
            UdtKeisan pdSetd = null;
            decimal dSuryo = CommonUtility.MRnd20(iHon * piHon * piKasho * sCal.iDaisu);

            // updNeg 2014.08.29対応
            // 数量が 0 以下のデータは計算データに格納しない。
            if (dSuryo > 0)
            {
                // 計算データ型に値設定
                pdSetd = getHashiraKeisanRrecord();

                pdSetd.BUZAI_CD = 9;

                // Unlike the mechanical builder, this copies the bar's TEKIN_TYPE unchanged and
                // records no coupler length.
                pdSetd.YOSETSU_TGT_TEKIN_TYPE = uKeisan.TEKIN_TYPE; // 溶接継手_鉄筋種別
                pdSetd.YOSETSU_TGT_ZAI_CD = uKeisan.ZAI_CD; // 溶接継手_材質
                pdSetd.YOSETSU_TGT_KEI_SHO = piKeiShou; // 溶接継手_小径
                pdSetd.YOSETSU_TGT_KEI_DAI = piKeiDai; // 溶接継手_大径
                pdSetd.YOSETSU_TGT_HON_1 = iHon; // 溶接継手_本数１
                pdSetd.YOSETSU_TGT_HON_2 = piHon; // 溶接継手_本数２
                pdSetd.YOSETSU_TGT_KASHO = piKasho; // 溶接継手_箇所
                pdSetd.YOSETSU_TGT_BAISU = sCal.iDaisu; // 溶接継手_倍数
                pdSetd.YOSETSU_TGT_SURYO = dSuryo; // 溶接継手_数量
                pdSetd.KUTAI_KBN_CD = H.KUTAI_KBN_CD; // 躯体区分CD
                pdSetd.PC_KBN_CD = sCal2.sPc; // 計算データＰＣ区分
                pdSetd.PC_KBN_CD_SUB = sCal2.sPcsb; // 計算データＰＣ区分サブ
            }

            return pdSetd;
        }


        /// <summary>
        ///   主筋の継手データを取得する
        /// </summary>
        /// <param name="iType">種別コード (Integer)</param>
        /// <param name="uKeisan">計算データ型 (UdtKeisan)</param>
        /// <param name="uTC">計算作業用型 (typeCalTetsuBui)</param>
        /// <returns>計算データ型 : (UdtKeisan)</returns>
        private UdtKeisan getShukinTgtData(int iType, ref UdtKeisan uKeisan, N010_HashiraKeisan.typeCalTetsuBui uTC)
        {
            UdtKeisan pdSetd = null;
            decimal dKei1 = uHashiraKijun.TGT_KEISU_1 ?? 0;
            decimal dKei2 = uHashiraKijun.TGT_KEISU_2 ?? 0;
            decimal dKei3 = uHashiraKijun.TGT_KEISU_3 ?? 0;
            // iTgtkasho (lower-case k) carries a partner diameter passed to the builders as
            // kcUeTekinKei. It is separate from the joint count iTgtKasho declared below, and it
            // stays 0 for every type except 3.
            int iTgtkasho = 0;

            // 係数２が 0 ではない場合
            if (dKei2 != 0)
            {
                // A zero or null TGT_KEISU_2 skips all of this and returns null. Otherwise the
                // count comes from getShukinTgtKasho, and the joint method code comes from
                // GetBuiKeiTgtConf for this bar's diameter.
                int iTgtKasho = (int)getShukinTgtKasho(iType, uKeisan);
                int iBuiCD = GetBuiKeiTgtConf(H.BUI_CD, uKeisan.TEKIN_KEI);

                switch (iType)
                {
                    // Type 3: when both diameters map to method code 0 and this bar is the larger,
                    // the count is cleared, so no joint record is made. The partner diameter
                    // uTC.iKeiKC is always passed on.
                    case 3:
                        if (iBuiCD == 0
                            && GetBuiKeiTgtConf(H.BUI_CD, uTC.iKeiKC) == 0
                            && uTC.iKei > uTC.iKeiKC)
                        {
                            iTgtKasho = 0;
                        }
                        iTgtkasho = uTC.iKeiKC;
                        break;
                    // Types 4, 6 and 10: under the same code-0 condition, one joint is added when
                    // the diameter at uKCCur[uTC.iKCCurIdx] is larger than this bar's.
                    case 4:
                    case 6:
                    case 10:
                        if (iBuiCD == 0
                            && GetBuiKeiTgtConf(H.BUI_CD, uKCCur[uTC.iKCCurIdx].iKei) == 0
                            && uKCCur[uTC.iKCCurIdx].iKei > uTC.iKei)
                        {
                            iTgtKasho++;
                        }
                        break;
                    case 5:
                        break;
                }


                // setShukinTgtInfo gets the record by reference before the builder runs. A method
                // code other than 1, 2 or 3 calls no builder and returns null, even with a
                // positive count.
                if (iTgtKasho > 0 && chkF1Tgt() != 0)
                {
                    setShukinTgtInfo(iTgtKasho, iBuiCD, iType, ref uKeisan);

                    switch (iBuiCD)
                    {
                        case 1:
                            pdSetd = getShukinGasuAtsuData(iTgtKasho, uKeisan, iTgtkasho);
                            break;
                        case 2:
                            pdSetd = getShukinKikaishikiData(iTgtKasho, uKeisan, iTgtkasho);
                            break;
                        case 3:
                            pdSetd = getShukinGasuYosetsuData(iTgtKasho, uKeisan, iTgtkasho);
                            break;
                    }
                }
            }

            return pdSetd;
        }

        /// <summary>
        ///   間柱の継手データを取得する
        /// </summary>
        /// <param name="uKeisan">計算データ型 (UdtKeisan)</param>
        /// <returns>計算データ型 : (UdtKeisan)</returns>
        private UdtKeisan getMahashiraTgtData(UdtKeisan uKeisan)
        {
            UdtKeisan pdSetd = null;
            decimal dKei1 = uHashiraKijun.TGT_KEISU_1 ?? 0;
            decimal dKei2 = uHashiraKijun.TGT_KEISU_2 ?? 0;
            decimal dKei3 = uHashiraKijun.TGT_KEISU_3 ?? 0;

            // The count is the formula below truncated to int. Storey height 3.6 with TGT_KEISU_2
            // of 1.2, TGT_KEISU_3 of 1 and TGT_KEISU_1 of 0 gives 3.6 ÷ 1.2 × 1 + 0 = 3 joints.
            if (dKei2 != 0)
            {
                // 継手数算定式
                // 継手数＝（階高÷係数２）×係数３＋係数１
                int iGasu = (int)(CommonUtility.MRnd20(sCal.dKaidaka / dKei2) * dKei3 + dKei1);

                // No partner diameter is passed, so each builder uses this bar's own diameter as
                // both small and large. Method codes other than 1–3 return null.
                if (iGasu > 0 && chkF1Tgt() != 0)
                {
                    var iBuiCD = GetBuiKeiTgtConf(H.BUI_CD, uKeisan.TEKIN_KEI);

                    // 柱用継手設定
                    setMahashiraTgtInfo(iBuiCD, ref uKeisan);

                    switch (iBuiCD)
                    {
                        case 1:
                            pdSetd = getShukinGasuAtsuData(iGasu, uKeisan);
                            break;
                        case 2:
                            pdSetd = getShukinKikaishikiData(iGasu, uKeisan);
                            break;
                        case 3:
                            pdSetd = getShukinGasuYosetsuData(iGasu, uKeisan);
                            break;
                    }

                }
            }

            return pdSetd;
        }

        /// <summary>
        ///   かんざし筋の計算データを設定する
        /// </summary>
        private void setCalTetsuKanzashiData()
        {
            // かんざしの長さ方向寸法
            decimal ddIchi1 = 0;
            // かんざしの本数
            int iiTekinHon = 0;


            // Kanzashi bars are computed only when the standard's flag is set and MAHASHIRA_KBN,
            // after CommonUtility.IsNullSpace, is not "P". Then at least one of the condition
            // flag, sCal.iPlateTS 1 or KANZASHI_SHIJI "1" must hold.
            if (uHashiraKijun.KANZASHI_CALC_FLG == true && CommonUtility.IsNullSpace(T.MAHASHIRA_KBN) != "P")
            {
                // 柱かんざし計算
                if (keisanJoken.HASHIRA_SAIJO_KANZASHI_CALC_FLG == true
                    || sCal.iPlateTS == 1 || H.KANZASHI_SHIJI == "1")
                {
                    // Two records are stored. Bars counted along dYm each have length dXm, and
                    // bars counted along dXm each have length dYm.
                    ddIchi1 = sCal.dYm;

                    // かんざし間隔を算出
                    // 数量の切り捨てがかかっているため+1
                    decimal dKansoKankaku = (uHashiraKijun.KANZASHI_PITCH ?? 0) / 1000.0m;
                    // The pitch above is KANZASHI_PITCH over 1000, so 200 becomes 0.2. A null
                    // pitch reaches CalTekinHonsu as 0.
                    iiTekinHon = CalTekinHonsu(ddIchi1, dKansoKankaku) + 1;

                    setCalTetsuKanzashiDataSb(sCal.dXm, iiTekinHon);

                    ddIchi1 = sCal.dXm;
                    iiTekinHon = CalTekinHonsu(ddIchi1, dKansoKankaku) + 1;

                    setCalTetsuKanzashiDataSb(sCal.dYm, iiTekinHon);
                }
            }
        }

        /// <summary>
        ///   かんざし筋の計算データを登録する
        /// </summary>
        /// <param name="ddTekinLen">鉄筋長さ (Decimal)</param>
        /// <param name="iiTekinHon">鉄筋本数 (Integer)</param>
        private void setCalTetsuKanzashiDataSb(decimal? ddTekinLen, int? iiTekinHon)
        {
            // 計算結果格納型
            UdtKeisan pdSetd = getHashiraKeisanRrecord();

            // 部材
            pdSetd.BUZAI_CD = 3;
            // 鉄筋名称
            pdSetd.TEKIN_NM = getTekinName(11);
            // 鉄筋種別
            pdSetd.TEKIN_TYPE = 0;
            // 材質
            pdSetd.ZAI_CD = uHashiraKijun.KANZASHI_ZAI_CD;
            // 径
            pdSetd.TEKIN_KEI = uHashiraKijun.KANZASHI_KEI ?? 0;
            // 鉄筋長さ
            pdSetd.TEKIN_LEN = CommonUtility.MRnd20(ddTekinLen);
            // 左定着・継ぎ手長さ
            pdSetd.HIDARI_TEI_LEN =
                CalTeichakuTsugiteNagasaShiki(uHashiraKijun.KANZASHI_TEI_LEN_SHIKI, H.CON_KYODO_CD, pdSetd.ZAI_CD, pdSetd.TEKIN_KEI);
            // 右定着・継ぎ手長さ
            pdSetd.MIGI_TEI_LEN = pdSetd.HIDARI_TEI_LEN;
            // 定着・継ぎ手長さ合計
            pdSetd.TEI_LEN = pdSetd.HIDARI_TEI_LEN + pdSetd.MIGI_TEI_LEN;

            // 継手箇所数
            pdSetd.TGT_KASHO = 0;
            // 継手長さ
            pdSetd.TGT_LEN = 0;
            // 鉄筋本数
            pdSetd.TEKIN_HON = iiTekinHon;
            // 鉄筋合計長さ
            pdSetd.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen30(pdSetd);
            // 鉄筋倍数
            pdSetd.TEKIN_BAISU = sCal.iDaisu;
            // Records made here carry name code 11, no joints and diameter 0 when KANZASHI_KEI is
            // null. Both anchorages come from the KANZASHI_TEI_LEN_SHIKI formula.
            pdSetd.TEKIN_KASHO = 1; // 箇所
            // Converted length and quantity depend on TEKIN_TOTAL_LEN and the fields set above, so
            // they must come after them.
            pdSetd.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(pdSetd.TEKIN_TOTAL_LEN); //2013.06.10 tei_kansan_len処理追加
            pdSetd.TEKIN_SURYO = SetCalcTekinSuryo(pdSetd); // 鉄筋数量
            pdSetd.TEKIN_JURYO = 0; // 20140428 鉄筋重量追加
            // PC codes come from the kanzashi-specific sKzPc and sKzPcsb, not the sPc and sPcsb
            // used for other bars.
            pdSetd.PC_KBN_CD = sCal2.sKzPc; // 計算データＰＣ区分
            pdSetd.PC_KBN_CD_SUB = sCal2.sKzPcsb; // 計算データＰＣ区分サブ
            pdSetd.MEMO = "0";

            // This store has no nonzero-quantity check like the one in setMahashiraDataSb, so
            // kanzashi records with zero quantity are saved too.
            SetKeisanRecord(pdSetd);       // 計算DB登録
        }
    }
}
