/*
 * Builds the calculation records for a beam's 腹筋 rows, its スターラップ and its ツル筋 (吊筋) as part of
 * N010_HariKeisan. For 腹筋, setCalTetsuHarakinData picks the 部位区分 from the beam's 部位 letters and
 * passes each filled row to setCalTetsuHarakinDataSb. That method reads the 定着 settings for the
 * 部位, classifies the end condition into a numeric type, fills a UdtKeisan record and hands it to
 * setCalTetsuDataKyotsu. setCalStirrupData runs two checks to decide between one record set for
 * the whole span and separate left, centre and right sets, where each end's size depends on its
 * end code. Everything reads shared state (H, L, T, sCal, sCal2, uHariKijun, keisanJoken and the
 * sST_/sSTN_ arrays) that must be filled before these methods run.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 梁計算クラス
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋算出部 梁腹筋
        /// </summary>
        private void setCalTetsuHarakinData()
        {
            // Each of the two 腹筋 rows is handled on its own and is only emitted when both its
            // diameter and its count are above zero; a null value makes the lifted comparison
            // false, so the row is skipped and the later "?? 0" never applies.
            if (L.HARA_1_KEI > 0 && L.HARA_1_HON > 0)
            {
                // G and B map to 部位区分 1 and FG and FB to 2, which selects the IBARI_ or KBARI_ 定着
                // settings further down; any other letter code produces no record for this row.
                switch (sCal.sHariBuiCdToBuiMoji)
                {
                    case "G":
                    case "B":
                        setCalTetsuHarakinDataSb(1, L.HARA_1_ZAI_CD, L.HARA_1_KEI ?? 0, L.HARA_1_HON ?? 0);
                        break;
                    case "FG":
                    case "FB":
                        setCalTetsuHarakinDataSb(2, L.HARA_1_ZAI_CD, L.HARA_1_KEI ?? 0, L.HARA_1_HON ?? 0);
                        break;
                }
            }

            // The second row goes through the same filter and mapping, so a beam can produce zero,
            // one or two 腹筋 records.
            if (L.HARA_2_KEI > 0 && L.HARA_2_HON > 0)
            {
                switch (sCal.sHariBuiCdToBuiMoji)
                {
                    case "G":
                    case "B":
                        setCalTetsuHarakinDataSb(1, L.HARA_2_ZAI_CD, L.HARA_2_KEI ?? 0, L.HARA_2_HON ?? 0);
                        break;
                    case "FG":
                    case "FB":
                        setCalTetsuHarakinDataSb(2, L.HARA_2_ZAI_CD, L.HARA_2_KEI ?? 0, L.HARA_2_HON ?? 0);
                        break;
                }
            }
        }


        /// <summary>
        /// 腹筋ﾀｲﾌﾟ判定
        /// </summary>
        /// <param name="iType">ﾀｲﾌﾟ種類</param>
        /// <param name="iKigo">定着長さ記号</param>
        /// <param name="iKeibai">定着長さ径倍</param>
        /// <param name="dNagasa">定着長さ</param>
        /// <param name="sZai">使用鉄筋材料コード</param>
        /// <param name="iKei">使用鉄筋径</param>
        /// <returns></returns>
        private int getCalTetsuHarakinTypeChk(int iType, int iKigo, int iKeibai, decimal dNagasa, string sZai, int iKei)
        {
            // The result stays 0 on any path that assigns nothing, for example an F end where
            // sCal2.iHcnt is neither 0 nor sCal.iEnd.
            int iConTypeKbn = 0;
            // Type 4 classifies by position alone into codes 21 to 27, while any other type also
            // compares a computed length against a width into codes 1 to 14.
            if (iType != 4)
            {
                // An F code on either end selects the 継ぎ筋 family (1 to 5); otherwise the 定着 family
                // (6 to 14) is used.
                if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
                {
                    // A 取り count of exactly 1 decides the code immediately, before any length is
                    // computed.
                    if (sCal.iToriHarisu == 1)
                    {
                        iConTypeKbn = 1; //腹筋が継ぎ筋材料で継ぎ筋工法かつ取りの本数が1本
                    }
                    else
                    {
                        decimal dTL;
                        // Only types 1, 2 and 3 get a real length from CalTeichakuTsugiteNagasa;
                        // any other type gets 0, so every width test below fails unless the width
                        // is 0 or less.
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                                dTL = CalTeichakuTsugiteNagasa(iType, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                                break;
                            default:
                                dTL = 0;
                                break;
                        }
                        //ｺﾝｸﾘｰﾄが一端にあるかないか
                        if (sCal2.iHcnt == 0)
                        {
                            // When sCal2.iHcnt is 0 the doubled length is tested against
                            // HARI_MAHASHIRA_HABA_SUNPO_METER, with null read as 0; for example
                            // dTL 0.4 and width 0.7 gives 0.8 ≥ 0.7 and code 2, while width 0.9
                            // gives code 3.
                            if ((dTL * 2) >= (this.H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0))
                            {
                                iConTypeKbn = 2; //ｺﾝｸﾘｰﾄなし 取合い長継ぎ筋かつｺﾝｸﾘｰﾄなしかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 3; //ｺﾝｸﾘｰﾄなし 取合い長継ぎ筋かつｺﾝｸﾘｰﾄなしかつ拡幅必要有り
                            }
                        }
                        else if (sCal2.iHcnt == this.sCal.iEnd)
                        {
                            // At the last position (sCal2.iHcnt equal to sCal.iEnd) the doubled
                            // length is tested against sCal.dHariMabashiraLow instead; because the
                            // zero test runs first, an iEnd of 0 still lands in the branch above.
                            if ((dTL * 2) >= sCal.dHariMabashiraLow)
                            {
                                iConTypeKbn = 4; //ｺﾝｸﾘｰﾄあり 取合い長継ぎ筋かつｺﾝｸﾘｰﾄ端部に有りかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 5; //ｺﾝｸﾘｰﾄあり 取合い長継ぎ筋かつｺﾝｸﾘｰﾄ端部に有りかつ拡幅必要有り
                            }
                        }
                    }
                }
                else
                {
                    // Without an F end the same steps run, but a middle position is classified as
                    // well, so all four positions get a code.
                    if (sCal.iToriHarisu == 1)
                    {
                        iConTypeKbn = 6; //腹筋が定着筋で継ぎ筋工法かつ取りの本数が1本
                    }
                    else
                    {
                        // Length selection matches the F branch: real length for types 1 to 3, 0
                        // otherwise.
                        decimal dTL;
                        switch (iType)
                        {
                            case 1:
                            case 2:
                            case 3:
                                dTL = CalTeichakuTsugiteNagasa(iType, iKigo, iKeibai, dNagasa, sCal2.sConKyodoCd, sZai, iKei);
                                break;
                            default:
                                dTL = 0;
                                break;
                        }
                        //ｺﾝｸﾘｰﾄが一端にあるかないか
                        if (sCal2.iHcnt == 0)
                        {
                            if ((dTL * 2) >= (this.H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0))
                            {
                                iConTypeKbn = 7; //ｺﾝｸﾘｰﾄなし 取合い定着長かつｺﾝｸﾘｰﾄなしかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 8; //ｺﾝｸﾘｰﾄなし 取合い定着長かつｺﾝｸﾘｰﾄなしかつ拡幅必要有り
                            }
                        }
                        else if (sCal2.iHcnt == this.sCal.iEnd)
                        {
                            if ((dTL * 2) >= sCal.dHariMabashiraLow)
                            {
                                iConTypeKbn = 13; //ｺﾝｸﾘｰﾄあり 取合い定着筋かつｺﾝｸﾘｰﾄ端部に有りかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 14; //ｺﾝｸﾘｰﾄあり 取合い定着筋かつｺﾝｸﾘｰﾄ端部に有りかつ拡幅必要有り
                            }
                        }
                        else if ((dTL * 2) >= sCal.dHariMabashiraLow)
                        {
                            // At a middle position the doubled length is first tested against
                            // sCal.dHariMabashiraLow and then against the width; passing the first
                            // test gives code 9 or 10, failing it gives 11 or 12.
                            if ((dTL * 2) >= (this.H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0))
                            {
                                iConTypeKbn = 9; //ｺﾝｸﾘｰﾄあり 取合い定着筋かつ両端ｺﾝｸﾘｰﾄかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 10; //ｺﾝｸﾘｰﾄあり 取合い定着筋かつ両端ｺﾝｸﾘｰﾄかつ拡幅必要有り
                            }
                        }
                        else
                        {
                            // For example dTL 0.3 with dHariMabashiraLow 0.8 and width 0.5: 0.6
                            // fails the first test and passes the width test, so the code is 11.
                            if ((dTL * 2) >= (this.H.HARI_MAHASHIRA_HABA_SUNPO_METER ?? 0))
                            {
                                iConTypeKbn = 11; //ｺﾝｸﾘｰﾄが梁中にありかつ拡幅必要無し
                            }
                            else
                            {
                                iConTypeKbn = 12; //ｺﾝｸﾘｰﾄが梁中にありかつ拡幅必要有り
                            }
                        }
                    }
                }

            }
            else
            {
                // Type 4 takes no length; only the F end, the 取り count and the position decide the
                // code.
                if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
                {
                    if (sCal.iToriHarisu == 1)
                    {
                        iConTypeKbn = 21; //腹筋が継ぎ筋材料で2本つなぎかつ取りの本数1本
                    }
                    else
                    {
                        //ｺﾝｸﾘｰﾄが一端にあるかないか
                        if (sCal2.iHcnt == 0)
                        {
                            // With an F end, only position 0 and the last position get a code
                            // here; a middle position keeps 0.
                            iConTypeKbn = 22; //ｺﾝｸﾘｰﾄなし 取合い2ｵｸ引のつなぎ筋
                        }
                        else if (sCal2.iHcnt == this.sCal.iEnd)
                        {
                            iConTypeKbn = 23; //ｺﾝｸﾘｰﾄあり 取合い2ｵｸ引のつなぎ筋で梁終端に柱がある場合
                        }
                    }
                }
                else
                {
                    if (sCal.iToriHarisu == 1)
                    {
                        // Without an F end every position is covered, and note that the end
                        // position maps to 27 while a middle position maps to 26.
                        iConTypeKbn = 24; //腹筋が2本つなぎ筋で取の本数が1本
                    }
                    else
                    {
                        //ｺﾝｸﾘｰﾄが一端にあるかないか
                        if (sCal2.iHcnt == 0)
                        {
                            iConTypeKbn = 25; //ｺﾝｸﾘｰﾄなし 取合い長継ぎ筋
                        }
                        else if (sCal2.iHcnt == this.sCal.iEnd)
                        {
                            iConTypeKbn = 27; //ｺﾝｸﾘｰﾄあり 取合い長継ぎ筋かつｺﾝｸﾘｰﾄ端部にあり
                        }
                        else
                        {
                            iConTypeKbn = 26; //ｺﾝｸﾘｰﾄあり 取合い長継ぎ筋でｺﾝｸﾘｰﾄが梁中央にある場合
                        }
                    }
                }
            }
            // The code is fed to getCalHarakinTeiL and getCalHarakinTeiR and also written into the
            // record's MEMO.
            return iConTypeKbn;
        }


        /// <summary>
        /// 腹筋定着ﾀｲﾌﾟ取得
        /// </summary>
        /// <param name="iBuiKbn">部位区分</param>
        /// <param name="iType">ﾀｲﾌﾟ種類</param>
        /// <param name="iKigo">定着長さ記号</param>
        /// <param name="iKeibai">定着長さ径倍</param>
        /// <param name="dNagasa">定着長さ</param>
        private void setCalTetsuHarakinTeiType(int iBuiKbn, out int iType, out int iKigo, out int iKeibai, out decimal dNagasa)
        {
            // 部位区分 1 reads the IBARI_HARA_TEI_ settings, with each null value replaced by 0.
            if (iBuiKbn == 1)
            {
                iType = uHariKijun.IBARI_HARA_TEI_TYPE ?? 0;
                iKigo = uHariKijun.IBARI_HARA_TEI_KIGO ?? 0;
                iKeibai = uHariKijun.IBARI_HARA_TEI_KBAI ?? 0;
                dNagasa = uHariKijun.IBARI_HARA_TEI_LEN ?? 0;
                return;
            }

            // 部位区分 2 reads the matching KBARI_HARA_TEI_ settings in the same way.
            if (iBuiKbn == 2)
            {
                iType = uHariKijun.KBARI_HARA_TEI_TYPE ?? 0;
                iKigo = uHariKijun.KBARI_HARA_TEI_KIGO ?? 0;
                iKeibai = uHariKijun.KBARI_HARA_TEI_KBAI ?? 0;
                dNagasa = uHariKijun.KBARI_HARA_TEI_LEN ?? 0;
                return;
            }

            // Any other 部位区分 returns all zeros, which later classifies as a non-4 type with a
            // length of 0; the out parameters must be assigned on every path.
            iType = 0;
            iKigo = 0;
            iKeibai = 0;
            dNagasa = 0;
        }


        /// <summary>
        /// 腹筋鉄筋算出
        /// </summary>
        /// <param name="iBuiKbn">部位区分</param>
        /// <param name="sZai">使用鉄筋材料コード</param>
        /// <param name="iKei">使用鉄筋径</param>
        /// <param name="iHon">本数</param>
        private void setCalTetsuHarakinDataSb(int iBuiKbn, string sZai, int iKei, int iHon)
        {
            int iType, iKigo, iKeibai;
            decimal dNagasa;
            // The 定着 settings must be fetched first, because the type check needs all four of
            // them.
            setCalTetsuHarakinTeiType(iBuiKbn, out iType, out iKigo, out iKeibai, out dNagasa);

            // The classification depends on shared end codes and positions as well as on these
            // arguments, so the same row can get a different code at another position.
            int iConType = getCalTetsuHarakinTypeChk(iType, iKigo, iKeibai, dNagasa, sZai, iKei);

            // Runs before the record is filled; sCal2.sPc and sCal2.sPcsb are read from shared
            // state further down.
            setPCKbn_PC();


            //-----------
            //算出部データ入力
            //-----------
            UdtKeisan mHari = getHariKeisanRrecord();         //算出部rec
            // Fields are filled in dependency order: the left and right 定着 lengths before their
            // sum, and TEKIN_LEN and TEI_LEN before TGT_KASHO, because .Value on an empty nullable
            // throws.
            mHari.TEKIN_NM = getTekinName(13);                                            //定着計算名
            mHari.ZAI_CD = sZai;                                                          //材料コード
            mHari.TEKIN_KEI = iKei;                                                       //径
            // The bar length is the beam length sCal.dHariLen passed through CommonUtility.MRnd20.
            mHari.TEKIN_LEN = CommonUtility.MRnd20(sCal.dHariLen);                        //定着長
            // Both side lengths come from the same type code, so a wrong code changes both ends at
            // once.
            mHari.HIDARI_TEI_LEN = getCalHarakinTeiL(iConType, sZai, iKei);               //片側定着左
            mHari.MIGI_TEI_LEN = getCalHarakinTeiR(iConType, sZai, iKei);                 //片側定着右
            // For example a left 0.4 and a right 0.3 give a TEI_LEN of 0.7.
            mHari.TEI_LEN = mHari.HIDARI_TEI_LEN + mHari.MIGI_TEI_LEN;                    //定着長            
            mHari.TEKIN_HON = iHon;                                                       //本数
            // Uses the diameter, the bar length and the total 定着 length computed just above.
            mHari.TGT_KASHO = getCalHarakinTgtKasho(iKei, mHari.TEKIN_LEN.Value, mHari.TEI_LEN.Value); //所要加掛け長
            mHari.TEKIN_BAISU = T.TORI_BAISU;                                             //倍数 
            // Depends on TGT_KASHO, so it must come after the line that sets it.
            mHari.TGT_LEN = getCalHarakinTgtLen(mHari.TGT_KASHO.Value, sZai, iKei);       //所要新規長さ
            // Sets the 加掛け count from H.HARI_SU, so it follows the beam count rather than iHon.
            mHari.TEKIN_KASHO = H.HARI_SU;                                                // 本数を加掛け数としてほしいといわれた


            //----------
            //計算部足す
            //----------

            mHari.PC_KBN_CD = sCal2.sPc;                                                  //製品区分
            // Both 製品区分 codes are copied from sCal2 after setPCKbn_PC has run.
            mHari.PC_KBN_CD_SUB = sCal2.sPcsb;                                                  //製品区分


            // Records the chosen code as text, for example "腹筋＝7" for code 7.
            mHari.MEMO = "腹筋＝" + iConType.ToString();                                    //メモ
            // The finished record goes through the shared handler for all 鉄筋 records.
            setCalTetsuDataKyotsu(mHari);
        }


        /// <summary>
        /// ｽﾀｰﾗｯﾌﾟﾁｪｯｸ1
        /// </summary>
        /// <returns>bool </returns>
        private bool chkCalStirrupCheck1()
        {
            //配筋材料が２段筋、３段筋、４段筋の材料が未入力材料はすべて同じ材料かどうか
            if (sST_ZAI[1] != sST_ZAI[2] || sST_ZAI[1] != sST_ZAI[3])
            {
                // Entries 1, 2 and 3 of each array are compared, and the first difference in any
                // of the nine groups (six sST_/iST_/dST_ groups and three sSTN_/iSTN_/dSTN_
                // groups) returns false at once.
                return false;
            }
            //配筋径が２段筋、３段筋、４段筋の材料が未入力材料は径がすべて同じか
            if (iST_KEI[1] != iST_KEI[2] || iST_KEI[1] != iST_KEI[3])
            {
                return false;
            }

            //配筋形式が２段筋、３段筋、４段筋の材料が未入力材料は配筋形式がすべて同じか
            if (sST_KEISHIKI[1] != sST_KEISHIKI[2] || sST_KEISHIKI[1] != sST_KEISHIKI[3])
            {
                return false;
            }
            //本数が２段筋、３段筋、４段筋の材料が未入力材料は本数がすべて同じか
            if (iST_HON[1] != iST_HON[2] || iST_HON[1] != iST_HON[3])
            {
                return false;
            }
            //配筋ﾋﾟｯﾁが２段筋、３段筋、４段筋の材料が未入力材料は配筋ﾋﾟｯﾁがすべて同じか
            if (dST_PIT[1] != dST_PIT[2] || dST_PIT[1] != dST_PIT[3])
            {
                return false;
            }
            //余剰加掛けが２段筋、３段筋、４段筋の材料が未入力材料は余剰加掛けがすべて同じか
            if (iST_YOSETSU_KASHO[1] != iST_YOSETSU_KASHO[2] || iST_YOSETSU_KASHO[1] != iST_YOSETSU_KASHO[3])
            {
                return false;
            }
            //配筋材料が腰筋の１段、２段、３段、４段の材料が未入力材料はすべて同じ材料かどうか
            if (sSTN_ZAI[1] != sSTN_ZAI[2] || sSTN_ZAI[1] != sSTN_ZAI[3])
            {
                return false;
            }
            //径＿筋が腰筋の１段、２段、３段、４段の材料が未入力材料は同じか
            if (iSTN_KEI[1] != iSTN_KEI[2] || iSTN_KEI[1] != iSTN_KEI[3])
            {
                return false;
            }
            //間隔＿筋が腰筋の１段、２段、３段、４段の材料が未入力材料は同じか
            if (dSTN_LEN[1] != dSTN_LEN[2] || dSTN_LEN[1] != dSTN_LEN[3])
            {
                return false;
            }
            // True only when every compared group holds the same value at all three indices, which
            // lets setCalStirrupData use one record set for the whole span.
            return true;
        }

        /// <summary>
        /// ｽﾀｰﾗｯﾌﾟﾁｪｯｸ2
        /// </summary>
        /// <returns>bool</returns>
        private bool chkCalStirrupCheck2()
        {
            // Each side starts false and becomes true only for a qualifying end code, so an
            // unknown, B, C or F code fails the check.
            bool leftCheck = false;
            bool rightCheck = false;

            // The end code is normalised by CommonUtility.IsNullSpace before the match.
            switch (CommonUtility.IsNullSpace(this.H.HIDARI_KBN))
            {
                case "A":
                    leftCheck = true;
                    break;
                // A D end qualifies only when HANCHI_HABA_METER is null or 0 or when
                // KBARI_HANCHI_LEN_CALC_TYPE is 0, which is the case where the per-end sizing
                // below adds no width.
                case "D":
                    if ((L.HANCHI_HABA_METER ?? 0) == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                    {
                        leftCheck = true;
                    }

                    break;
                // An E end follows the same rule as a D end.
                case "E":
                    if ((L.HANCHI_HABA_METER ?? 0) == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                    {
                        leftCheck = true;
                    }
                    break;
            }

            // The right end is tested with the same rules, using MIGI_KBN.
            switch (CommonUtility.IsNullSpace(this.H.MIGI_KBN))
            {
                case "A":
                    rightCheck = true;
                    break;
                case "D":
                    if ((L.HANCHI_HABA_METER ?? 0) == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                    {
                        rightCheck = true;
                    }
                    break;
                case "E":
                    if ((L.HANCHI_HABA_METER ?? 0) == 0 || keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                    {
                        rightCheck = true;
                    }
                    break;
            }

            // Both ends must qualify; for example A on the left with an unwidened D on the right
            // gives true, and A with F gives false.
            if (leftCheck && rightCheck)
            {
                return true;
            }

            return false;
        }




        /// <summary>
        /// ｽﾀｰﾗｯﾌﾟ・ﾂﾙ筋鉄筋算出
        /// </summary>
        private void setCalStirrupData()
        {
            // The two check results together decide between one record set for the whole span and
            // separate left, centre and right sets.
            bool chkResult1;
            bool chkResult2;

            // Set when either end is F and HANCHI_SEI_METER is null or 0, meaning no ツル筋 height is
            // given.
            bool hantsuri = false;
            decimal dLen;
            decimal dHabaMeter;
            // Filled by setCalStirrupDataSb through ref; a value of 1 for the left or right side
            // adds a ツル筋 record for that side.
            int tukiCnt = 0;

            //ﾁｪｯｸ1
            chkResult1 = chkCalStirrupCheck1();
            //ﾁｪｯｸ2
            chkResult2 = chkCalStirrupCheck2();

            //ﾂﾙ筋関係記入有無
            if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
            {
                // A null or zero height marks the case without ツル筋.
                if ((this.L.HANCHI_SEI_METER ?? 0) == 0)
                {
                    hantsuri = true;
                }
            }

            // This is check 1 together with check 2 or hantsuri: uniform bars plus ends that need
            // no extra sizing give one central record set for the whole span.
            if ((chkResult1 && chkResult2) || (chkResult1 && hantsuri))
            {
                //ﾁｪｯｸ1がtrueかつﾁｪｯｸ2またはﾂﾙ筋なしならば全断面同じで計算

                //配筋ﾋﾟｯﾁが０以上ならば
                if (dST_PIT[1] > 0)
                {
                    // With an F end the height grows by half of HANCHI_SEI_METER, for example 0.6
                    // + 0.2 / 2 = 0.7.
                    if (this.H.HIDARI_KBN == "F" || this.H.MIGI_KBN == "F")
                    {
                        dLen = sCal.dHarisei + (L.HANCHI_SEI_METER ?? 0) / 2;
                    }
                    else
                    {
                        dLen = sCal.dHarisei;
                    }

                    // The whole-span width is the beam width with no end widening.
                    dHabaMeter = L.HARI_HABA_METER ?? 0;


                    // With no joint length, plain stirrup records are used unless a coupler length
                    // is set and sST_KEISHIKI[2] is not "4".
                    if (sCal.dJointL == 0)
                    {
                        // For example a coupler length of 0.1 with form "4" still goes to the
                        // plain records.
                        if (sCal2.dCouplerLen == 0 || (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] == "4"))
                        {
                            setCalStirrupDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, ref tukiCnt);
                        }
                        else
                        {
                            // The joint path always writes kind 0, then adds kind 1 and kind 2
                            // only when their own conditions hold.
                            setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 0);

                            // Inside this branch dJointL is 0, so only kind 0 and, when its
                            // condition holds, kind 2 are written.
                            if (sCal.dJointL > 0)
                            {
                                setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 1);
                            }

                            // Kind 2 covers the coupler case that the plain-record test above sent
                            // here.
                            if (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] != "4")
                            {
                                setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 2);
                            }
                        }
                    }
                    else
                    {
                        // A nonzero joint length always takes the joint path, with the same three
                        // kinds.
                        setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 0);

                        if (sCal.dJointL > 0)
                        {
                            setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 1);
                        }

                        if (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] != "4")
                        {
                            setCalStJointDataSb(eST_TYPE.全断面同じ, ePOS.中央, dLen, dHabaMeter, 2);
                        }
                    }
                }

            }
            else
            {
                //L_1計算-----------

                if (dST_PIT[1] > 0)
                {
                    //左配筋形態計算
                    string sKeiState = CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN);
                    // The shape and side codes (HANCHI_KEIJO_KBN, HANCHI_KATA_KBN) are normalised
                    // and compared with "" to decide the widening or height factor for the end.
                    string sKataState = CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN);


                    // Reset to 0 so that an end code outside A to F passes zero sizes to the
                    // record builder.
                    dHabaMeter = 0;
                    dLen = 0;
                    switch (this.H.HIDARI_KBN)
                    {
                        case "A":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            break;

                        // For B, half of HIDARI_H_METER is added to the height when no shape is
                        // set, and the full value when one is set.
                        case "B":
                            if (sKeiState == "")
                            {
                                //形状無し
                                dLen = sCal.dHarisei + ((this.H.HIDARI_H_METER ?? 0) / 2);
                            }
                            else
                            {
                                // For example a height of 0.6 with HIDARI_H_METER 0.2 gives 0.8
                                // here and 0.7 in the no-shape case.
                                dLen = sCal.dHarisei + (this.H.HIDARI_H_METER ?? 0);
                            }
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            break;

                        // For C the height stays the same and the width grows by a multiple of
                        // HIDARI_H_METER chosen from the two codes.
                        case "C":
                            dLen = sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            // The factors are: neither code set ×1, only the side code ×0.5, only
                            // the shape code ×2, both set ×1.
                            if (sKeiState == "" && sKataState == "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.HIDARI_H_METER ?? 0);
                            }
                            else if (sKeiState == "" && sKataState != "")
                            {
                                // For example a width of 0.3 with HIDARI_H_METER 0.2 and only the
                                // side code set gives 0.3 + 0.1 = 0.4.
                                dHabaMeter = dHabaMeter + (this.H.HIDARI_H_METER ?? 0) / 2;
                            }
                            else if (sKeiState != "" && sKataState == "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.HIDARI_H_METER ?? 0) * 2;
                            }
                            else if (sKeiState != "" && sKataState != "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.HIDARI_H_METER ?? 0);
                            }
                            break;

                        // D and E widen by HANCHI_HABA_METER with the same factors as C, but only
                        // when that width is above zero and the calculation type is 0.
                        case "D":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            // If either condition fails the plain beam width stays; this matches
                            // the case that chkCalStirrupCheck2 accepts.
                            if (L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                            {
                                if (sKeiState == "" && sKataState == "")
                                {
                                    dHabaMeter += L.HANCHI_HABA_METER ?? 0;
                                }
                                else if (sKeiState == "" && sKataState != "")
                                {
                                    dHabaMeter += (L.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (sKeiState != "" && sKataState == "")
                                {
                                    // For example a width of 0.3 with HANCHI_HABA_METER 0.15 and
                                    // only the shape code set gives 0.3 + 0.3 = 0.6.
                                    dHabaMeter += (L.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else if (sKeiState != "" && sKataState != "")
                                {
                                    dHabaMeter += L.HANCHI_HABA_METER ?? 0;
                                }
                            }
                            break;

                        // E is sized the same way as D.
                        case "E":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            if (L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                            {
                                if (sKeiState == "" && sKataState == "")
                                {
                                    dHabaMeter += L.HANCHI_HABA_METER ?? 0;
                                }
                                else if (sKeiState == "" && sKataState != "")
                                {
                                    dHabaMeter += (L.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (sKeiState != "" && sKataState == "")
                                {
                                    dHabaMeter += (L.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else if (sKeiState != "" && sKataState != "")
                                {
                                    dHabaMeter += L.HANCHI_HABA_METER ?? 0;
                                }
                            }
                            break;

                        // For F the height grows by half the ツル筋 height when one is given; the
                        // width is the plain beam width.
                        case "F":
                            decimal dTuririTL = L.HANCHI_SEI_METER ?? 0;
                            if (dTuririTL > 0)
                            {
                                dLen = sCal.dHarisei + (dTuririTL / 2);
                            }
                            else
                            {
                                dLen = sCal.dHarisei;
                            }

                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            break;
                    }

                    // Reset before the call so that the follow-up test sees only the value this
                    // call produces.
                    tukiCnt = 0;
                    setCalStirrupDataSb(eST_TYPE.左, ePOS.左, dLen, dHabaMeter, ref tukiCnt);

                    // A ツル筋 record is added only when the stirrup builder reports 1; the same
                    // sizes are passed to it.
                    if (tukiCnt == 1)
                    {
                        setCalStTsurikinDataSb(eST_TYPE.左, ePOS.左, dLen, dHabaMeter);
                    }
                }

                //L_2計算------------

                if (dST_PIT[2] > 0)
                {
                    // The centre section always uses the plain height and width.
                    dHabaMeter = L.HARI_HABA_METER ?? 0;
                    dLen = sCal.dHarisei;

                    // The centre section is only produced when neither end is F.
                    if (this.H.HIDARI_KBN != "F" && this.H.MIGI_KBN != "F")
                    {
                        // The choice between plain and joint records follows the same rules as the
                        // whole-span branch, so 0 to 3 joint records can be written.
                        if (sCal.dJointL == 0)
                        {
                            if (sCal2.dCouplerLen == 0 || (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] == "4"))
                            {
                                setCalStirrupDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, ref tukiCnt);
                            }
                            else
                            {
                                setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 0);

                                if (sCal.dJointL > 0)
                                {
                                    setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 1);
                                }

                                if (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] != "4")
                                {
                                    setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 2);
                                }
                            }
                        }
                        else
                        {
                            setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 0);

                            if (sCal.dJointL > 0)
                            {
                                setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 1);
                            }

                            if (sCal2.dCouplerLen > 0 && sST_KEISHIKI[2] != "4")
                            {
                                setCalStJointDataSb(eST_TYPE.中央, ePOS.中央, dLen, dHabaMeter, 2);
                            }
                        }
                    }
                }

                // The right end repeats the left end's sizing with MIGI_KBN and MIGI_H_METER.
                if (dST_PIT[3] > 0)
                {
                    //右配筋形態
                    string sKeiState = CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN);
                    string sKataState = CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN);


                    // Reset for the same reason as on the left, so an unknown code gives zero
                    // sizes.
                    dHabaMeter = 0;
                    dLen = 0;
                    switch (this.H.MIGI_KBN)
                    {
                        case "A":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            break;

                        // As on the left, the no-shape case adds half of MIGI_H_METER and
                        // otherwise the full value.
                        case "B":
                            if (sKeiState == "")
                            {
                                // 形状無し
                                dLen = sCal.dHarisei + ((this.H.MIGI_H_METER ?? 0) / 2);
                            }
                            else
                            {
                                dLen = sCal.dHarisei + (this.H.MIGI_H_METER ?? 0);
                            }
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            break;

                        // Uses the same width factors as the left C case, applied to MIGI_H_METER.
                        case "C":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            if (sKeiState == "" && sKataState == "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.MIGI_H_METER ?? 0);
                            }
                            else if (sKeiState == "" && sKataState != "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.MIGI_H_METER ?? 0) / 2;
                            }
                            else if (sKeiState != "" && sKataState == "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.MIGI_H_METER ?? 0) * 2;
                            }
                            else if (sKeiState != "" && sKataState != "")
                            {
                                dHabaMeter = dHabaMeter + (this.H.MIGI_H_METER ?? 0);
                            }
                            break;

                        // Widening uses the same conditions and factors as the left D case.
                        case "D":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            if (L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                            {
                                if (sKeiState == "" && sKataState == "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0);
                                }
                                else if (sKeiState == "" && sKataState != "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (sKeiState != "" && sKataState == "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else if (sKeiState != "" && sKataState != "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0);
                                }
                            }
                            break;

                        // E again matches D.
                        case "E":
                            dLen = this.sCal.dHarisei;
                            dHabaMeter = L.HARI_HABA_METER ?? 0;
                            if (L.HANCHI_HABA_METER > 0 && keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE == 0)
                            {
                                if (sKeiState == "" && sKataState == "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0);
                                }
                                else if (sKeiState == "" && sKataState != "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0) / 2;
                                }
                                else if (sKeiState != "" && sKataState == "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0) * 2;
                                }
                                else if (sKeiState != "" && sKataState != "")
                                {
                                    dHabaMeter = dHabaMeter + (L.HANCHI_HABA_METER ?? 0);
                                }
                            }
                            break;
                        // As on the left, half the ツル筋 height is added only when it is above zero.
                        case "F":
                            decimal dTuririTR = L.HANCHI_SEI_METER ?? 0;
                            if (dTuririTR > 0)
                            {
                                dLen = sCal.dHarisei + (dTuririTR / 2);
                            }
                            else
                            {
                                dLen = sCal.dHarisei;
                            }
                            dHabaMeter = L.HARI_HABA_METER ?? 0;

                            break;

                    }

                    // Reset so that a 1 left over from an earlier call cannot trigger the right
                    // ツル筋 record.
                    tukiCnt = 0;
                    setCalStirrupDataSb(eST_TYPE.右, ePOS.右, dLen, dHabaMeter, ref tukiCnt);

                    // Only the right-side result decides whether the right ツル筋 record is written.
                    if (tukiCnt == 1)
                    {
                        setCalStTsurikinDataSb(eST_TYPE.右, ePOS.右, dLen, dHabaMeter);
                    }
                }
            }
        }
    }
}
