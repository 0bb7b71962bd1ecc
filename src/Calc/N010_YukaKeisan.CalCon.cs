/*
 * Builds concrete and formwork calculation records for a floor slab, as one part of the partial
 * class N010_YukaKeisan. The concrete methods fill UdtKeisan records from the shared calculation
 * state sCal and the data objects H, Y, V and P, then hand each record to SetKeisanRecord. Most of
 * them set the quantity with SetCalcConSuryo; the half-buried method and CalOtherCon work it out
 * themselves. setTomeKataData builds at most one stop-form record from the inner sizes.
 * calKataMain walks the registered layers and calls calKataDataSb for each, which picks bottom and
 * top form types by T.BUI_CD and then adds side and deduction forms. Every method reads sCal
 * fields such as iSign, bVoidFlg and the per-layer extra lengths dXMashiKei and dYMashiKei, so
 * sCal must be filled before any of them is called.
 */
using System.Collections.Generic;
using DAT = K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床板計算
    /// </summary>
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region "床板_コン計算"

        /// <summary>
        /// 床板計算_コン計算
        /// </summary>
        /// <param name="sYukaShu"></param>
        /// <param name="iUeSoko"></param>
        private void setCalConMashiuchiData(string sYukaShu, int iUeSoko)
        {
            // Only a positive iSign produces the extra-thickness concrete; with zero or a negative
            // sign the method adds no record.
            if (sCal.iSign > 0)
            {
                DAT.UdtKeisan keisan;
                // The strength code is looked up once and shared by all four strip records below.
                string strKyodoCD = getCalConKyodoCd(sYukaShu, iUeSoko);
                decimal dTakasa;
                // Holds only the widths of the X strips that were actually added; the Y strips
                // subtract it from their length, so the X strips must be handled first.
                decimal dConHabaX2Gokei = 0;    //X方向のコン幅合計

                //断面上端側からの高さに変換
                if (sCal.bVoidFlg == false)
                {
                    dTakasa = this.getCalYukaConH(sYukaShu, iUeSoko) * -1; //断面上端側からの高さに変換:負数とする
                }
                else
                {
                    // For a void slab the height comes from V's average thickness instead, and it
                    // is negated in the same way.
                    dTakasa = (decimal)V.HEIKIN_ATSU_METER * -1;
                }

                //幅筋１
                if ((H.JOIN_MASHI_ATSU_X_1_METER ?? 0) > 0 && CommonUtility.IsNullSpace(sCal.sHariS_X1) != "5")
                {
                    // A strip is added only when its width is above zero (a null width counts as
                    // 0) and its sHariS_X1 code, trimmed to "" when null or blank, is not "5".
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    keisan.CON_KYODO_CD = strKyodoCD;
                    keisan.CON_TAKASA = dTakasa;
                    keisan.CON_HABA = (decimal)H.JOIN_MASHI_ATSU_X_1_METER;
                    // The length is the Y inner size plus the extra Y length for this layer, so
                    // iUeSoko must be a valid index into dYMashiKei.
                    keisan.CON_LEN = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                    keisan.CON_KASHO = (int)H.KASHO;
                    keisan.CON_BAISU = 1;
                    // SetCalcConSuryo receives the whole record, so it runs only after height,
                    // width, length, count and multiple are set.
                    keisan.CON_SURYO = SetCalcConSuryo(keisan);
                    keisan.PC_KBN_CD = sCal.sPc;
                    keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                    SetKeisanRecord(keisan);
                    // The width counts toward the total only when this strip was added.
                    dConHabaX2Gokei = dConHabaX2Gokei + (decimal)keisan.CON_HABA;
                }

                //幅筋２
                if ((H.JOIN_MASHI_ATSU_X_2_METER ?? 0) > 0 && CommonUtility.IsNullSpace(sCal.sHariS_X2) != "5")
                {
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    keisan.CON_KYODO_CD = strKyodoCD;
                    keisan.CON_TAKASA = dTakasa;
                    keisan.CON_HABA = (decimal)H.JOIN_MASHI_ATSU_X_2_METER;
                    // Built the same way as the first width strip; its width also goes into the
                    // total used by the Y strips.
                    keisan.CON_LEN = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                    keisan.CON_KASHO = (int)H.KASHO;
                    keisan.CON_BAISU = 1;
                    keisan.CON_SURYO = SetCalcConSuryo(keisan);
                    keisan.PC_KBN_CD = sCal.sPc;
                    keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                    SetKeisanRecord(keisan);
                    dConHabaX2Gokei = dConHabaX2Gokei + (decimal)keisan.CON_HABA;
                }

                //パタ１
                if ((H.JOIN_MASHI_ATSU_Y_1_METER ?? 0) > 0 && CommonUtility.IsNullSpace(sCal.sHariS_Y1) != "5")
                {
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    keisan.CON_KYODO_CD = strKyodoCD;
                    keisan.CON_TAKASA = dTakasa;
                    keisan.CON_HABA = (decimal)H.JOIN_MASHI_ATSU_Y_1_METER;
                    // Worked example: an X inner size of 3.0 m with X strips of 0.2 m and 0.15 m
                    // gives a length of 3.0 - 0.35 = 2.65 m, plus dXMashiKei for the layer.
                    keisan.CON_LEN = (decimal)H.UCHI_SUNPO_X_METER - dConHabaX2Gokei + sCal.dXMashiKei[iUeSoko];
                    keisan.CON_KASHO = (int)H.KASHO;
                    keisan.CON_BAISU = 1;
                    keisan.CON_SURYO = SetCalcConSuryo(keisan);
                    keisan.PC_KBN_CD = sCal.sPc;
                    keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                    SetKeisanRecord(keisan);
                }

                //パタ２
                if ((H.JOIN_MASHI_ATSU_Y_2_METER ?? 0) > 0 && CommonUtility.IsNullSpace(sCal.sHariS_Y2) != "5")
                {
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    keisan.CON_KYODO_CD = strKyodoCD;
                    keisan.CON_TAKASA = dTakasa;
                    keisan.CON_HABA = (decimal)H.JOIN_MASHI_ATSU_Y_2_METER;
                    // Uses the same X-strip total as the first Y strip, so the two Y strips never
                    // shorten each other.
                    keisan.CON_LEN = (decimal)H.UCHI_SUNPO_X_METER - dConHabaX2Gokei + sCal.dXMashiKei[iUeSoko];
                    keisan.CON_KASHO = (int)H.KASHO;
                    keisan.CON_BAISU = 1;
                    keisan.CON_SURYO = SetCalcConSuryo(keisan);
                    keisan.PC_KBN_CD = sCal.sPc;
                    keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                    SetKeisanRecord(keisan);
                }
            }
        }


        /// <summary>
        /// 現場締め床板計算_コン計算
        /// </summary>
        /// <param name="sYukaShu"></param>
        /// <param name="iUeSoko"></param>
        private void setCalConGenatsuData(string sYukaShu, int iUeSoko)
        {
            // Nothing is added unless this condition flag is true.
            if (keisanJoken.GEN_ATSU_BUN_CON_MIKOURYO_FLG == true)
            {
                DAT.UdtKeisan keisan;
                string strKyodoCD;

                // Only floor kinds "3" and "4" produce these records; any other kind leaves the
                // method with no output.
                if (sYukaShu == "3" || sYukaShu == "4")
                {
                    strKyodoCD = this.getCalConKyodoCd(sYukaShu, iUeSoko);
                    // Each of the four widths comes from sCal, and a width of zero or below skips
                    // its record.
                    if (sCal.dX1GenCon > 0)
                    {
                        keisan = getYukaKeisanRrecord();
                        keisan.BUZAI_CD = 1;
                        keisan.CON_KYODO_CD = strKyodoCD;
                        // The height is the deck thickness taken as is, as a positive value, not
                        // negated as in setCalConMashiuchiData.
                        keisan.CON_TAKASA = (decimal)Y.DECK_GEN_ATSU_METER;
                        keisan.CON_HABA = sCal.dX1GenCon;
                        // X strips run along the Y size plus the Y extra, and unlike the
                        // extra-thickness method no width total is taken off the lengths of the Y
                        // strips below.
                        keisan.CON_LEN = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                        keisan.CON_KASHO = (int)H.KASHO;
                        keisan.CON_BAISU = 1;
                        keisan.CON_SURYO = SetCalcConSuryo(keisan);
                        keisan.PC_KBN_CD = sCal.sPc;
                        keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                        SetKeisanRecord(keisan);
                    }

                    if (sCal.dX2GenCon > 0)
                    {
                        keisan = getYukaKeisanRrecord();
                        keisan.BUZAI_CD = 1;
                        keisan.CON_KYODO_CD = strKyodoCD;
                        keisan.CON_TAKASA = (decimal)Y.DECK_GEN_ATSU_METER;
                        keisan.CON_HABA = sCal.dX2GenCon;
                        keisan.CON_LEN = (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko];
                        keisan.CON_KASHO = (int)H.KASHO;
                        keisan.CON_BAISU = 1;
                        keisan.CON_SURYO = SetCalcConSuryo(keisan);
                        keisan.PC_KBN_CD = sCal.sPc;
                        keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                        SetKeisanRecord(keisan);
                    }

                    if (sCal.dY1GenCon > 0)
                    {
                        keisan = getYukaKeisanRrecord();
                        keisan.BUZAI_CD = 1;
                        keisan.CON_KYODO_CD = strKyodoCD;
                        keisan.CON_TAKASA = (decimal)Y.DECK_GEN_ATSU_METER;
                        keisan.CON_HABA = sCal.dY1GenCon;
                        // The Y strips run along the full X size plus the X extra.
                        keisan.CON_LEN = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko];
                        keisan.CON_KASHO = (int)H.KASHO;
                        keisan.CON_BAISU = 1;
                        keisan.CON_SURYO = SetCalcConSuryo(keisan);
                        keisan.PC_KBN_CD = sCal.sPc;
                        keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                        SetKeisanRecord(keisan);
                    }

                    if (sCal.dY2GenCon > 0)
                    {
                        keisan = getYukaKeisanRrecord();
                        keisan.BUZAI_CD = 1;
                        keisan.CON_KYODO_CD = strKyodoCD;
                        keisan.CON_TAKASA = (decimal)Y.DECK_GEN_ATSU_METER;
                        keisan.CON_HABA = sCal.dY2GenCon;
                        keisan.CON_LEN = (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko];
                        keisan.CON_KASHO = (int)H.KASHO;
                        keisan.CON_BAISU = 1;
                        keisan.CON_SURYO = SetCalcConSuryo(keisan);
                        keisan.PC_KBN_CD = sCal.sPc;
                        keisan.PC_KBN_CD_SUB = sCal.sPcsb;
                        SetKeisanRecord(keisan);
                    }
                }
            }
        }


        /// <summary>
        /// 床板計算_半地式計算
        /// </summary>
        /// <param name="sYukaShu"></param>
        /// <param name="iUeSoko"></param>
        private void setCalConHanchiData(string sYukaShu, int iUeSoko)
        {
            //鋼板床板は除く
            if ((sYukaShu == "1" || sYukaShu == "7"))
            {
                // Only floor kinds "1" and "7" reach this part.
                DAT.UdtKeisan keisan;
                decimal dWk;

                //短編_コンクリート
                if ((decimal)Y.TANPEN_HANCHI_SEI_METER > 0)
                {
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    // The strength code is looked up again for each record instead of being stored
                    // once.
                    keisan.CON_KYODO_CD = this.getCalConKyodoCd(sYukaShu, iUeSoko);

                    //計上区分
                    if (CommonUtility.IsNullSpace(Y.TANPEN_HANCHI_KEIJO_KBN) == "1")
                    {
                        // When the posting code is "1", half of the length is taken and rounded
                        // with MRnd20; for example a length of 3.0 m gives 1.5 before rounding.
                        keisan.CON_LEN = CommonUtility.MRnd20((decimal)Y.TANPEN_HANCHI_LEN_METER / 2);
                    }
                    else
                    {
                        // Any other posting code, including null or blank, keeps the full length.
                        keisan.CON_LEN = (decimal)Y.TANPEN_HANCHI_LEN_METER;
                    }
                    //幅
                    keisan.CON_HABA = Y.TANPEN_HANCHI_SEI_METER;
                    //高さ
                    keisan.CON_TAKASA = sCal.dHanchiTanpen;
                    //箇所数(2倍)
                    keisan.CON_KASHO = (int)H.KASHO * 2;
                    //倍数
                    keisan.CON_BAISU = 1;
                    //数量計算
                    dWk = (decimal)keisan.CON_HABA * (decimal)keisan.CON_LEN;
                    // The quantity is worked out here rather than with SetCalcConSuryo: the plan
                    // area is rounded with MRnd20 before height, count and multiple are applied.
                    dWk = CommonUtility.MRnd20(dWk);
                    dWk = (decimal)keisan.CON_TAKASA * dWk;
                    dWk = dWk * (decimal)keisan.CON_KASHO;
                    // Worked example: width 0.3 m by length 2.0 m gives 0.6, times height 0.1
                    // gives 0.06, times a count of 1 × 2 = 2 gives 0.12, times multiple 1 stays
                    // 0.12.
                    dWk = dWk * (decimal)keisan.CON_BAISU;
                    // The final quantity is rounded to two decimal places with MRound.
                    keisan.CON_SURYO = CommonUtility.MRound(dWk,2);

                    //PC区分
                    keisan.PC_KBN_CD = "0";
                    // The PC codes are fixed to "0" here, whereas the other concrete methods copy
                    // sCal.sPc and sCal.sPcsb.
                    keisan.PC_KBN_CD_SUB = "0";
                    // A record is kept only when its quantity is above zero, so a zero or negative
                    // height from sCal drops it.
                    if (keisan.CON_SURYO > 0)
                    {
                        SetKeisanRecord(keisan);
                    }
                }

                //帳編_コンクリート
                if ((decimal)Y.CHOHEN_HANCHI_SEI_METER > 0)
                {
                    // Same steps as the short side, but with the long-side fields and
                    // sCal.dHanchiChohen as the height.
                    keisan = getYukaKeisanRrecord();
                    keisan.BUZAI_CD = 1;
                    keisan.CON_KYODO_CD = this.getCalConKyodoCd(sYukaShu, iUeSoko);

                    //計上区分
                    if (CommonUtility.IsNullSpace(Y.CHOHEN_HANCHI_KEIJO_KBN) == "1")
                    {
                        keisan.CON_LEN = CommonUtility.MRnd20((decimal)Y.CHOHEN_HANCHI_LEN_METER / 2);
                    }
                    else
                    {
                        keisan.CON_LEN = (decimal)Y.CHOHEN_HANCHI_LEN_METER;
                    }
                    //幅
                    keisan.CON_HABA = Y.CHOHEN_HANCHI_SEI_METER;
                    //高さ
                    keisan.CON_TAKASA = sCal.dHanchiChohen;
                    //箇所数（2倍）
                    keisan.CON_KASHO = (int)H.KASHO * 2;
                    //倍数
                    keisan.CON_BAISU = 1;
                    //数量計算
                    dWk = (decimal)keisan.CON_HABA * (decimal)keisan.CON_LEN;
                    dWk = CommonUtility.MRnd20(dWk);
                    dWk = (decimal)keisan.CON_TAKASA * dWk;
                    dWk = dWk * (decimal)keisan.CON_KASHO;
                    dWk = dWk * (decimal)keisan.CON_BAISU;
                    // Rounded to two decimals just as the short-side quantity is.
                    keisan.CON_SURYO = CommonUtility.MRound(dWk, 2);

                    //PC区分
                    keisan.PC_KBN_CD = "0";
                    keisan.PC_KBN_CD_SUB = "0";
                    if (keisan.CON_SURYO > 0)
                    {
                        // Only a positive long-side quantity is saved.
                        SetKeisanRecord(keisan);
                    }
                }
            }
        }

        /// <summary>
        /// 床板計算_止形データ
        /// </summary>
        private void setTomeKataData()
        {
            DAT.UdtTomeKatawaku tKeisan;
            decimal dArea, dYKeisuu, dUchi_Sunpo_X, dUchi_Sunpo_Y;
            int iBuiCd;


            // Null inner sizes count as 0, so a missing size gives a smaller or zero perimeter
            // instead of an error.
            dUchi_Sunpo_X = H.UCHI_SUNPO_X_METER ?? 0;
            dUchi_Sunpo_Y = H.UCHI_SUNPO_Y_METER ?? 0;

            // Stop-form data is made only for a positive sign.
            if (sCal.iSign > 0)
            {
                //周長[m]
                dYKeisuu = (dUchi_Sunpo_X + dUchi_Sunpo_Y) * 2;

                // Worked example: X 2.0 m and Y 1.5 m give (2.0 + 1.5) × 2 = 7.0 m; a perimeter of
                // 0 adds no record.
                if (dYKeisuu != 0)
                {
                    //止形区分をセットする
                    iBuiCd = sCal.iLstShukeiBuiCd;
                    // When the summary part code is 0, the part code of the list is used instead.
                    if (iBuiCd == 0)
                        iBuiCd = sCal.iLstBuiCd;

                    //開口長さ
                    dArea = getTomekataKoguchiLen(dUchi_Sunpo_X, dUchi_Sunpo_Y);

                    //データセット
                    tKeisan = GetNewTomekataRecord();
                    tKeisan.BUI_CD = iBuiCd;
                    // KAI_SEQ is derived from the BUI_CD just stored on the record, so BUI_CD must
                    // be set first.
                    tKeisan.KAI_SEQ = getYukaKaiSEQ(hanteiSuichokuSuihei(tKeisan.BUI_CD));
                    tKeisan.KIGO = T.KIGO;
                    tKeisan.KUTAI_KBN_CD = T.KUTAI_KBN_CD;
                    tKeisan.TORI_NM = T.TORI_NM;
                    tKeisan.KASHO = sCal.iKashoNot0;
                    // The sizes are turned from metres into millimetres, for example 2.0 m becomes
                    // 2000.
                    tKeisan.X_SUNPO = dUchi_Sunpo_X * 1000;
                    tKeisan.Y_SUNPO = dUchi_Sunpo_Y * 1000;
                    tKeisan.SHUCHO = dYKeisuu; //周長
                    tKeisan.KOGUCHI_LEN = dArea;
                    tKeisan.KASHO = sCal.iKashoNot0;
                    if (!sCal.bVoidFlg)
                    {
                        // The average thickness is stored in millimetres, and the int cast drops
                        // the fraction: 0.2505 m becomes 250.5 and then 250.
                        tKeisan.YUKAATSU = (int)((Y.HEIKIN_ATSU_METER ?? 0) * 1000);
                    }
                    else
                    {
                        // A void slab takes its thickness from V instead of Y.
                        tKeisan.YUKAATSU = (int)((V.HEIKIN_ATSU_METER ?? 0) * 1000);
                    }
                    // The record is tagged with the current iHiroiID.
                    tKeisan.ID = iHiroiID;

                    SetTomekataRecord(tKeisan);
                }
            }
        }


        /// <summary>
        /// 床板計算_その他の計算
        /// </summary>
        private void calConOther()
        {
            //その他のCON計算
            if (sCal.bVoidFlg == false)
            {
                // Runs only for a non-void slab and checks the four extra concrete slots 1 to 4 in
                // turn.
                for (int i = 1; i <= 4; i++)
                {
                    // A new set of values named X, Y and T is built on each pass and handed to
                    // CalOtherCon with the formula strings; the casts throw if H's inner sizes are
                    // null.
                    Dictionary<string, decimal> keyvalues = new Dictionary<string, decimal>();
                    keyvalues.Add("X", (decimal)H.UCHI_SUNPO_X_METER);
                    keyvalues.Add("Y", (decimal)H.UCHI_SUNPO_Y_METER);
                    keyvalues.Add("T", sCal.dLstAtsu_Meter);

                    DAT.UdtKeisan keisan = getYukaKeisanRrecord();
                    // These stay empty unless the slot below has a height formula, and an empty
                    // height formula means the slot is skipped.
                    string strMynsSKi = ""; //マイナスの符号
                    string strTakasaS = ""; //高さ区分式
                    string strHabaSki = ""; //幅区分式
                    string strLenScki = ""; //長さ式

                    // Each case copies one slot's strength code, sign flag, formulas and count; a
                    // slot with an empty height formula leaves the record untouched.
                    switch (i)
                    {
                        case 1:
                            if (!string.IsNullOrEmpty(Y.HOKA_1_CON_TAKASA_SHIKI))
                            {
                                keisan.CON_KYODO_CD = Y.HOKA_1_CON_KYODO_CD;
                                strMynsSKi = Y.HOKA_1_CON_MINUS_SHIJI;
                                strTakasaS = Y.HOKA_1_CON_TAKASA_SHIKI;
                                strHabaSki = Y.HOKA_1_CON_HABA_SHIKI;
                                strLenScki = Y.HOKA_1_CON_LEN_SHIKI;
                                keisan.CON_KASHO = Y.HOKA_1_CON_KASHO;
                            }
                            break;
                        case 2:
                            if (!string.IsNullOrEmpty(Y.HOKA_2_CON_TAKASA_SHIKI))
                            {
                                keisan.CON_KYODO_CD = Y.HOKA_2_CON_KYODO_CD;
                                strMynsSKi = Y.HOKA_2_CON_MINUS_SHIJI;
                                strTakasaS = Y.HOKA_2_CON_TAKASA_SHIKI;
                                strHabaSki = Y.HOKA_2_CON_HABA_SHIKI;
                                strLenScki = Y.HOKA_2_CON_LEN_SHIKI;
                                keisan.CON_KASHO = Y.HOKA_2_CON_KASHO;
                            }
                            break;
                        case 3:
                            if (!string.IsNullOrEmpty(Y.HOKA_3_CON_TAKASA_SHIKI))
                            {
                                keisan.CON_KYODO_CD = Y.HOKA_3_CON_KYODO_CD;
                                strMynsSKi = Y.HOKA_3_CON_MINUS_SHIJI;
                                strTakasaS = Y.HOKA_3_CON_TAKASA_SHIKI;
                                strHabaSki = Y.HOKA_3_CON_HABA_SHIKI;
                                strLenScki = Y.HOKA_3_CON_LEN_SHIKI;
                                keisan.CON_KASHO = Y.HOKA_3_CON_KASHO;
                            }
                            break;
                        case 4:
                            if (!string.IsNullOrEmpty(Y.HOKA_4_CON_TAKASA_SHIKI))
                            {
                                keisan.CON_KYODO_CD = Y.HOKA_4_CON_KYODO_CD;
                                strMynsSKi = Y.HOKA_4_CON_MINUS_SHIJI;
                                strTakasaS = Y.HOKA_4_CON_TAKASA_SHIKI;
                                strHabaSki = Y.HOKA_4_CON_HABA_SHIKI;
                                strLenScki = Y.HOKA_4_CON_LEN_SHIKI;
                                keisan.CON_KASHO = Y.HOKA_4_CON_KASHO;
                            }
                            break;
                    }
                    //倍数=箇所数
                    keisan.CON_BAISU = (int)retZeroToOne((int)H.KASHO);
                    // Only a slot with a height formula is worked out and saved.
                    if (!string.IsNullOrEmpty(strTakasaS))
                    {
                        //高さ、幅、長さ算出して、コンデータ
                        CalOtherCon(keisan, keyvalues, strMynsSKi, strTakasaS, strHabaSki, strLenScki);
                        // The record is saved right after CalOtherCon fills it, with no check that
                        // the quantity is positive.
                        SetKeisanRecord(keisan);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// 床板計算_型枠計算
        /// </summary>
        private void calKataMain()
        {
            int iLstCounts;
            int iCnt;

            // Maps the loop counter to a layer id: counter 1 gives layer 2 and counter 2 gives
            // layer 1, while element 0 is never read because the loop starts at 1.
            int[] iBasyoID = { 0, 2, 1 };

            // The count depends on the floor kind and must not exceed 2, or iBasyoID is indexed
            // past its end.
            iLstCounts = getTorokuLoopCount(sCal.sLstYukaShuKbn);
            for (iCnt = 1; iCnt <= iLstCounts; iCnt++)
            {
                calKataDataSb(iBasyoID[iCnt]);
            }
        }

        /// <summary>
        /// 床板計算_層別型枠計算
        /// </summary>
        /// <param name="iUeSoko"></param>
        private void calKataDataSb(int iUeSoko)
        {
            // Called with the same floor kind and layer before any form record for this layer is
            // made.
            getRCPCKbn(sCal.sLstYukaShuKbn, iUeSoko);

            // The bottom and top forms are skipped only when the slab is void and its form type is
            // "0".
            if (CommonUtility.IsNullSpace(sCal.sLstKataShu) != "0" || sCal.bVoidFlg == false)
            {
                string strWkKataSh;
                // Only part codes 2 and 9 produce bottom and top forms; any other code goes
                // straight on to the side and deduction forms.
                switch (T.BUI_CD)
                {
                    case 2:
                        // For part code 2 the P form types are used directly, with no sign check,
                        // and "" or "0" means no form.
                        strWkKataSh = CommonUtility.IsNullSpace(P.KATASHU_CD_SOKO);
                        //型枠種類(底側)
                        if (strWkKataSh != "" && strWkKataSh != "0")
                        {
                            // .Value throws when the inner size is null; the sizes here include
                            // the extra lengths of the current layer.
                            setCalKatawakuData(P.KATASHU_CD_SOKO, H.UCHI_SUNPO_X_METER.Value + sCal.dXMashiKei[iUeSoko], H.UCHI_SUNPO_Y_METER.Value + sCal.dYMashiKei[iUeSoko]);
                            setCalKataMashiuchiSoko(P.KATASHU_CD_SOKO);
                        }

                        strWkKataSh = CommonUtility.IsNullSpace(P.KATASHU_CD_UE);
                        //型枠種類(上側)
                        if (strWkKataSh != "" && strWkKataSh != "0")
                        {
                            // The top form always adds the extra lengths at index 1, whatever
                            // iUeSoko is; the same holds for part code 9 below.
                            setCalKatawakuData(P.KATASHU_CD_UE, H.UCHI_SUNPO_X_METER.Value + sCal.dXMashiKei[1], H.UCHI_SUNPO_Y_METER.Value + sCal.dYMashiKei[1]);
                            setCalKataMashiuchiUe(P.KATASHU_CD_UE);
                        }
                        break;
                    case 9:
                        //底側の型枠計算
                        if (!(CommonUtility.IsNullSpace(sCal.sLstYukaShuKbn) == "5" && iUeSoko == 1))
                        {
                            // For floor kind "5", layer 1 gets no bottom form; when P has no
                            // bottom type, the list form type sCal.sLstKataShu is used in its
                            // place.
                            if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKO) == "")
                            {
                                if (CommonUtility.IsNullSpace(sCal.sLstKataShu) != "0")
                                {
                                    // A positive sign adds the form at its full size plus the
                                    // inner extra forms; otherwise opening data is made from the
                                    // bare inner sizes without extras.
                                    if (sCal.iSign > 0)
                                    {
                                        setCalKatawakuData(sCal.sLstKataShu, (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko], (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko]);
                                        //型枠(マシ内側)
                                        setCalKataMashiuchiSoko(sCal.sLstKataShu);
                                    }
                                    else
                                    {
                                        setCalKataKaikoData(sCal.sLstKataShu, (decimal)H.UCHI_SUNPO_X_METER, (decimal)H.UCHI_SUNPO_Y_METER);
                                    }
                                }
                            }
                            else
                            {
                                // When P does give a bottom type, a value of "0" means no bottom
                                // form.
                                if (CommonUtility.IsNullSpace(P.KATASHU_CD_SOKO) != "0")
                                {
                                    if (sCal.iSign > 0)
                                    {
                                        setCalKatawakuData(P.KATASHU_CD_SOKO, (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[iUeSoko], (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[iUeSoko]);
                                        //型枠(マシ内側)
                                        setCalKataMashiuchiSoko(P.KATASHU_CD_SOKO);
                                    }
                                    else
                                    {
                                        setCalKataKaikoData(P.KATASHU_CD_SOKO, (decimal)H.UCHI_SUNPO_X_METER, (decimal)H.UCHI_SUNPO_Y_METER);
                                    }
                                }
                            }
                        }
                        //上側の型枠計算
                        if (!(CommonUtility.IsNullSpace(sCal.sLstYukaShuKbn) == "5" && iUeSoko == 2))
                        {
                            // For floor kind "5", layer 2 gets no top form.
                            strWkKataSh = CommonUtility.IsNullSpace(P.KATASHU_CD_UE);
                            if (strWkKataSh != "" && strWkKataSh != "0")
                            {
                                if (sCal.iSign > 0)
                                {
                                    setCalKatawakuData(P.KATASHU_CD_UE, (decimal)H.UCHI_SUNPO_X_METER + sCal.dXMashiKei[1], (decimal)H.UCHI_SUNPO_Y_METER + sCal.dYMashiKei[1]);
                                    //型枠（マシ内側）
                                    setCalKataMashiuchiUe(P.KATASHU_CD_UE);
                                }
                                else
                                {
                                    setCalKataKaikoData(P.KATASHU_CD_UE, (decimal)H.UCHI_SUNPO_X_METER, (decimal)H.UCHI_SUNPO_Y_METER);
                                }
                            }
                        }
                        break;
                }
            }

            //側面型枠計算
            if (sCal.iSign > 0)
            {
                // Side forms depend only on the sign, not on whether a bottom or top form was made
                // above.
                setCalKataDataSokumen(iUeSoko);
            }


            //控除型枠計算
            if (sCal.bVoidFlg == false)
            {
                // Deduction forms are worked out only for a non-void slab.
                setKoshoKataData(iUeSoko);
            }
        }


    }
}
