/*
 * Works out column quantities from shared calculation state (sCal, sCal2, H, T and the condition
 * objects) that the class fills in elsewhere. For steel-plate joints, getCheckTetsuPlateTeiLen
 * picks a rule by bar type code. It writes left, right and total anchorage lengths, and sometimes
 * TEKIN_LEN, into a UdtKeisan, and raises the sCal2 plate flags bPlateCT or bPlateCK. calConMain
 * builds a concrete record from getConKyodoCd and getCalConLen, stores it only when its quantity
 * is non-zero, and may then hand over to calHashiraTekkotsu. setKoshoMain builds and stores a
 * Kosho record from height, getKoshoKataLen and the multiplier. The shared state must be filled
 * before any of these run, since they read it without checks.
 */
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_HashiraKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄板仕口に使用する定着長を計算します。
        /// </summary>
        /// <param name="iType">種類</param>
        /// <param name="iKei">径</param>
        /// <param name="result">邸別梁貫の結果格納用クラス</param>
        /// <param name="fookFlg">フックフラグ</param>
        private bool getCheckTetsuPlateTeiLen(int iType, int iKei, UdtKeisan result,bool fookFlg = false)
        {
            // rtn becomes true for types 7, 10, 11, 16, 17 and 18 when their plate flag is 1, and
            // for type 12 when either plate flag is 1. Type 9 returns whatever
            // getCheckTetsuPlateTeiLenType9 gives. Types 1, 2, 6, 8, 14, 19 and any unlisted code
            // return false even when they change result.
            bool rtn = false;//返却用変数

            // dL is a scratch value for types 8 and 14; it reaches result only after the dL2 floor
            // has been applied.
            decimal dL;

            switch (iType)
            {
                // Types 1 and 2 hand over wholly to setShukinTeiLenType1 and ignore the plate
                // settings.
                case 1:
                case 2:
                    setShukinTeiLenType1(iType, result);
                    break;

                case 6:
                    // Type 6 acts only when iPlateTS is 1; otherwise result is left as it was. The
                    // length is MRnd20(dHarisei) plus the plate extra length, raised to at least
                    // dL2. For example, 0.60 + 0.10 = 0.70 is kept when dL2 is 0.50 but becomes
                    // 0.80 when dL2 is 0.80.
                    if (sCal.iPlateTS == 1)
                    {
                        // 定着上部
                        if (sCal.dHarisei > 0)
                        {
                            result.TEI_LEN = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(iType, iKei);
                            if (result.TEI_LEN < sCal2.dL2 && result.TEI_LEN != null)
                            {
                                result.TEI_LEN = sCal2.dL2;
                            }
                        }
                        else
                        {
                            // A dHarisei of zero or less skips the sum and uses dL2 on its own.
                            result.TEI_LEN = sCal2.dL2;
                        }
                        // All of the type 6 length goes on the left side, and unlike type 7 it
                        // leaves rtn false.
                        result.HIDARI_TEI_LEN = result.TEI_LEN;
                        result.MIGI_TEI_LEN = 0;
                        sCal2.bPlateCT = true;
                    }
                    break;
                case 7:
                    // Type 7 mirrors type 6 but puts the length on the right side, zeroes the left
                    // and rebuilds TEI_LEN as the sum of both sides.
                    if (sCal.iPlateTS == 1)
                    {
                        // 定着下部
                        if (sCal.dHarisei > 0)
                        {
                            result.MIGI_TEI_LEN = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(iType, iKei);
                            if (result.MIGI_TEI_LEN < sCal2.dL2 && result.MIGI_TEI_LEN != null)
                            {
                                result.MIGI_TEI_LEN = sCal2.dL2;
                            }
                        }
                        else
                        {
                            result.MIGI_TEI_LEN = sCal2.dL2;
                        }
                        result.HIDARI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCT = true;
                        rtn = true;
                    }
                    break;
                case 8:
                    // Type 8 uses dHariseiLow without MRnd20 rounding, unlike types 6 and 7, keeps
                    // the same dL2 floor, and raises bPlateCK instead of bPlateCT.
                    if (sCal.iPlateKS == 1)
                    {
                        // 定着上部
                        if (sCal.dHariseiLow > 0)
                        {
                            dL = sCal.dHariseiLow + getCalTetsuPlateYocho(iType, iKei);
                            if (dL < sCal2.dL2)
                                dL = sCal2.dL2;
                        }
                        else
                        {
                            dL = sCal2.dL2;
                        }
                        result.HIDARI_TEI_LEN = dL;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCK = true;
                    }

                    // 主筋
                    if (T.MAHASHIRA_KBN == "P" && sCal2.iHiroiCounter == 0)
                    {
                        // This override runs after the plate block whether or not iPlateKS is 1.
                        // On the first row (iHiroiCounter 0) of a "P" column, the whole length
                        // becomes the rounded dKisodaka on the left side.
                        result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dKisodaka);
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN;
                    }
                    break;
                case 9:
                    // On the first row of a "P" column type 9 is skipped entirely, leaving result
                    // untouched and rtn false. Otherwise the type 9 routine decides both the
                    // lengths and the return value.
                    if (!(T.MAHASHIRA_KBN.IsNullSpace() == "P" && sCal2.iHiroiCounter == 0))
                    {
                        rtn = getCheckTetsuPlateTeiLenType9(iKei, result);
                    }
                    break;
                case 10:
                    // かんざし上下
                    if (sCal.iPlateTS == 1)
                    {

                        // Type 10 shortens the existing TEKIN_LEN by the rounded dHarisei, so 3.00
                        // with MRnd20(dHarisei) of 0.70 leaves 2.30. Only the plate extra length
                        // goes on the right side.
                        result.TEKIN_LEN = result.TEKIN_LEN - CommonUtility.MRnd20(sCal.dHarisei);

                        result.HIDARI_TEI_LEN = 0;
                        result.MIGI_TEI_LEN = getCalTetsuPlateYocho(iType, iKei);
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCT = true;
                        rtn = true;
                    }
                    break;
                case 11:
                    // 定着締め打ち
                    if (sCal.iPlateTS == 1)
                    {

                        // Type 11 replaces TEKIN_LEN instead of shortening it: rounded dKaidaka
                        // minus rounded dHarisei, for example 3.50 − 0.70 = 2.80.
                        result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka) - CommonUtility.MRnd20(sCal.dHarisei);

                        result.HIDARI_TEI_LEN = 0;
                        result.MIGI_TEI_LEN = getCalTetsuPlateYocho(iType, iKei);
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCT = true;
                        rtn = true;
                    }
                    break;
                case 12:
                    // L型
                    if (sCal.iPlateKS == 1)
                    {
                        // Type 12 has three live branches: both plate flags, iPlateKS only, and
                        // iPlateTS only. With neither flag, result is untouched and false is
                        // returned.
                        if (sCal.iPlateTS == 1)
                        {

                            result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka) - CommonUtility.MRnd20(sCal.dHarisei);


                            if (sCal.dHariseiLow > 0)
                            {
                                // The left side passes code 120 rather than 12 to
                                // getCalTetsuPlateYocho, while the right side passes 12. The two
                                // sides can therefore get different extra lengths.
                                result.HIDARI_TEI_LEN = sCal.dHariseiLow + getCalTetsuPlateYocho(120, iKei);
                                if (result.HIDARI_TEI_LEN < sCal2.dL2 && result.HIDARI_TEI_LEN != null)
                                    result.HIDARI_TEI_LEN = sCal2.dL2;
                            }
                            else
                            {
                                result.HIDARI_TEI_LEN = sCal2.dL2;
                            }
                            result.MIGI_TEI_LEN = getCalTetsuPlateYocho(12, iKei);
                            result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                            sCal2.bPlateCK = true;
                            sCal2.bPlateCT = true;
                            rtn = true;
                        }
                        else
                        {
                            // Without the top plate, TEKIN_LEN is the full rounded dKaidaka with
                            // no dHarisei deduction.
                            result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka);
                            if (sCal.dHariseiLow > 0)
                            {
                                result.HIDARI_TEI_LEN = sCal.dHariseiLow + getCalTetsuPlateYocho(120, iKei);
                                if (result.HIDARI_TEI_LEN < sCal2.dL2 && result.HIDARI_TEI_LEN != null)
                                    result.HIDARI_TEI_LEN = sCal2.dL2;
                            }
                            else
                            {
                                result.HIDARI_TEI_LEN = sCal2.dL2;
                            }
                            // MIGI_TEI_LEN is set here only when fookFlg is true and
                            // SAIJO_FOOK_TYPE is not 3, with null counting as not 3. In every
                            // other case it keeps whatever value result already held, and that
                            // value still enters the TEI_LEN sum.
                            if (fookFlg)
                            {
                                if (uHashiraKijun.SAIJO_FOOK_TYPE != 3 || uHashiraKijun.SAIJO_FOOK_TYPE == null)
                                    result.MIGI_TEI_LEN = sCal2.dHookL;
                            }
                            result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                            sCal2.bPlateCK = true;
                            rtn = true;
                        }
                    }
                    else
                    {
                        if (sCal.iPlateTS == 1)
                        {
                            result.TEKIN_LEN = CommonUtility.MRnd20(sCal.dKaidaka) - CommonUtility.MRnd20(sCal.dHarisei);
                            // HIDARI_TEI_LEN takes the larger of dL2 and dL3.
                            if (sCal2.dL2 >= sCal2.dL3)
                                result.HIDARI_TEI_LEN = sCal2.dL2;
                            else
                                result.HIDARI_TEI_LEN = sCal2.dL3;
                            // MIGI_TEI_LEN takes the plate extra length.
                            // HIDARI_TEI_LEN keeps its value from the dL2/dL3 comparison.
                            result.MIGI_TEI_LEN = getCalTetsuPlateYocho(12, iKei);
                            result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                            // Only bPlateCT is raised in this branch, since iPlateKS is not 1
                            // here.
                            sCal2.bPlateCT = true;
                            rtn = true;
                        }
                    }
                    break;
                case 14:
                    // Type 14 is the plate part of type 8 without the first-row "P" override.
                    if (sCal.iPlateKS == 1)
                    {
                        if (sCal.dHariseiLow > 0)
                        {
                            dL = sCal.dHariseiLow + getCalTetsuPlateYocho(iType, iKei);
                            if (dL < sCal2.dL2)
                                dL = sCal2.dL2;
                        }
                        else
                        {
                            dL = sCal2.dL2;
                        }
                        result.HIDARI_TEI_LEN = dL;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCK = true;
                    }
                    break;
                case 16:
                    if (sCal.iPlateTS == 1)
                    {
                        // When dHarisei is positive, type 16 shortens TEKIN_LEN by the rounded
                        // dHarisei and gives the left side that same rounded value plus the extra
                        // length, floored at dL2. When dHarisei is zero or less, TEKIN_LEN is left
                        // alone and the left side is just dL2.
                        if (sCal.dHarisei > 0)
                        {
                            result.TEKIN_LEN = result.TEKIN_LEN - CommonUtility.MRnd20(sCal.dHarisei);
                            result.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(iType, iKei);
                            if (result.HIDARI_TEI_LEN < sCal2.dL2 && result.HIDARI_TEI_LEN != null)
                            {
                                result.HIDARI_TEI_LEN = sCal2.dL2;
                            }
                        }
                        else
                        {
                            result.HIDARI_TEI_LEN = sCal2.dL2;
                        }
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCT = true;
                        rtn = true;
                    }
                    break;

                case 17:
                    // かんざし
                    if (sCal.iPlateTS == 1)
                    {
                        // Type 17 shortens TEKIN_LEN like type 10 but puts the extra length on the
                        // left side instead of the right, with no dL2 floor.
                        result.TEKIN_LEN = result.TEKIN_LEN - CommonUtility.MRnd20(sCal.dHarisei);
                        result.HIDARI_TEI_LEN = getCalTetsuPlateYocho(iType, iKei);
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
                        sCal2.bPlateCT = true;
                        rtn = true;
                    }
                    break;
                case 18:
                    // BH
                    if (sCal.iPlateKS == 1)
                    {

                        // Type 18 zeroes every anchorage length, so no plate extra length is added
                        // for it.
                        result.HIDARI_TEI_LEN = 0;
                        result.MIGI_TEI_LEN = 0;
                        result.TEI_LEN = 0;
                        sCal2.bPlateCK = true;
                        rtn = true;
                    }
                    break;
                case 19:
                    // Type 19 starts from the same lengths as types 1 and 2. Only without a top
                    // plate and with fookFlg set does it add the getFookLen hook length to both
                    // the right side and the total, and only when SAIJO_FOOK_TYPE is 1 or 2. It
                    // still returns false.
                    setShukinTeiLenType1(iType,result);

                    if (sCal.iPlateTS != 1)
                    {
                        if (fookFlg)
                        {
                            decimal dLfook = getFookLen(result.ZAI_CD, result.TEKIN_KEI);
                            switch (uHashiraKijun.SAIJO_FOOK_TYPE)
                            {
                                case 1:
                                case 2:

                                    result.MIGI_TEI_LEN += dLfook;
                                    result.TEI_LEN += dLfook;
                                    break;
                            }
                        }
                    }
                    break;
            }

            return rtn;
        }


        /// <summary>
        /// 材種が存在する場合は材種の主筋種類を設定する
        /// </summary>
        /// <param name="sKatashu"></param>
        private string getKatawakuShu(string sKatashu)
        {
            // When IsNullSpace turns the argument into an empty string, the method falls back to
            // sCal.sKataShu; any other value is returned as normalised.
            string sKataShu = sKatashu.IsNullSpace();
            //主筋種類が未入力
            if (sKataShu == "")
            {
                sKataShu = sCal.sKataShu;
            }
            return sKataShu;
        }

        /// <summary>
        /// コーター計算を行うかチェックします
        /// </summary>
        /// <returns>コーター計算を行う場合はtrue</returns>
        private bool chkCalCoupler()
        {
            //寸法マスタに設定がある
            if (keisanJoken.HASHIRA_HOOP_HARI_ST_KIKAISHIKI_TGTB_CHOSEI_FLG ?? false)
            {
                // A null keisanJoken flag counts as false, so only an explicit true turns the
                // coupler calculation on.
                return true; //計算を行う
            }
            return false; //計算を行わない
        }

        /// <summary>
        /// 主筋計算を行います
        /// </summary>
        private void setKoshoMain()
        {
            UdtKosho uKosho;
            decimal dL;
            decimal dW;
            int iBaisu;

            //計算式を作成
            dL = H.KOSHO_BUN_TAKASA_METER ?? 0; //高さ
            // SURYO is the product of three values rounded with MRnd20. For example, a
            // KOSHO_BUN_TAKASA_METER of 3.0, 2.4 from getKoshoKataLen and a TORI_BAISU of 2 give
            // 14.4. A null height or multiplier becomes 0, making the quantity 0, and the record
            // is still stored.
            dW = getKoshoKataLen(H.HASHIRA_KEIJO_KBN);//型枠専有長
            iBaisu = T.TORI_BAISU ?? 0;

            //計算結果を格納
            uKosho = GetNewKoshoRecord();
            uKosho.BUI_CD = getHiroiBuiCd();
            uKosho.KAI_SEQ = getHiroiKaiSeq();
            uKosho.KIGO = H.KIGO;
            uKosho.TORI_NM = T.TORI_NM;
            uKosho.SURYO = K_RC_COMMON_LIB.Utility.CommonUtility.MRnd20(dL * dW * iBaisu);
            uKosho.KUTAI_KBN_CD = H.KUTAI_KBN_CD;
            // GetKoshoShiki receives the unrounded inputs, not the rounded SURYO.
            uKosho.CALC_SHIKI = GetKoshoShiki(dL, dW, iBaisu, 1);

            //計算結果を設定
            SetKoshoRecord(uKosho);
        }

        /// <summary>
        /// コンクリートの歩掛計算を行います
        /// </summary>
        /// <param name="iShori">0：全長、1:柱スパン、2:パネルゾーン</param>
        private void calConMain(int iShori)
        {
            // A null CON_KEISOKU_FLG counts as false. Kind "5" never builds a concrete record.
            // With measuring on, only kind "4" (after its concrete record, passing true) and kind
            // "5" (passing false) reach calHashiraTekkotsu. With measuring off any kind does,
            // passing false. Each call also needs a non-blank ZAISHU_CD and at least one SIZE
            // value of zero or more.
            UdtKeisan uKei;

            //コンクリート計算をするフラグが設定されているか
            if (bukenGaiyo.CON_KEISOKU_FLG ?? false)
            {
                //鉄骨でない場合
                if (H.HASHIRA_SHUBETSU_KBN.IsNullSpace() != "5")
                {
                    uKei = getHashiraKeisanRrecord();

                    uKei.BUZAI_CD = 1; //コンクリート計算
                    // The strength code depends on sCal2.iPcKbn through getConKyodoCd.
                    uKei.CON_KYODO_CD = getConKyodoCd(sCal2.iPcKbn); //コンクリート強度区分
                    uKei.CON_TAKASA = sCal.dXm; //コンクリート高さ
                    uKei.CON_HABA = getCalConHaba(); //コンクリート幅
                    uKei.CON_LEN = getCalConLen(iShori); //コンクリート長さ
                    uKei.CON_KASHO = 1; //コンクリート箇所数 
                    uKei.CON_BAISU = sCal.iDaisu; // コンクリート倍数 
                    uKei.CON_SURYO = SetCalcConSuryo(uKei); //コンクリート数量計算
                    uKei.PC_KBN_CD = sCal2.sPc;
                    uKei.PC_KBN_CD_SUB = sCal2.sPcsb;

                    //計算を行った場合のみ登録
                    if (uKei.CON_SURYO != 0)
                    {
                        // A record whose computed quantity is zero is dropped here, but the
                        // steel-column check below still runs.
                        SetKeisanRecord(uKei);
                    }

                    //コンクリート(鉄骨柱)の場合
                    if (H.HASHIRA_SHUBETSU_KBN == "4" && string.IsNullOrWhiteSpace(H.ZAISHU_CD) == false
                        && (H.SIZE_A >= 0 || H.SIZE_B >= 0 || H.SIZE_C >= 0 || H.SIZE_D >= 0))
                    {
                        //条件に合致するはずなのでただちにリターン
                        calHashiraTekkotsu(true);
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(H.ZAISHU_CD) == false
                        && (H.SIZE_A >= 0 || H.SIZE_B >= 0 || H.SIZE_C >= 0 || H.SIZE_D >= 0))
                    {
                        //条件に合致するはずなのでただちにリターン
                        calHashiraTekkotsu(false);
                        return;
                    }
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(H.ZAISHU_CD) == false
                    && (H.SIZE_A >= 0 || H.SIZE_B >= 0 || H.SIZE_C >= 0 || H.SIZE_D >= 0))
                {
                    //条件に合致するはずなのでただちにリターン
                    calHashiraTekkotsu(false);
                    return;
                }
            }
        }

        /// <summary>
        /// コンクリート幅を計算します
        /// </summary>
        private decimal getCalConHaba()
        {
            //引数判定
            if (H.HASHIRA_KEIJO_KBN.IsNullSpace() == "R")
            {
                //梁断面巾(辺長)(m) * 0.785
                return CommonUtility.MRnd30(H.Y_DANMEN_SUNPO_METER * 0.785M);
            }

            //梁断面巾(辺長)(m)
            return CommonUtility.MRnd30(H.Y_DANMEN_SUNPO_METER);
        }

        /// <summary>
        /// コンクリートの長さを計算します
        /// </summary>
        /// <param name="iShori">0：全長、1:スパン、2:パネルゾーン</param>
        private decimal getCalConLen(int iShori)
        {
            // For any kind other than "3", iShori is ignored and the length depends on the row.
            // "M" gives rounded dKaidaka − dHarisei; the first row (iHiroiCounter 0) gives
            // dKaidaka for "P" and dKaidaka − dKisodaka otherwise; later rows give dKaidaka. For
            // example, dKaidaka 3.50 and dKisodaka 0.50 give 3.00 on a first row that is not "P".
            decimal dRtn = 0;   //計算結果

            //引数判定
            if (H.HASHIRA_SHUBETSU_KBN.IsNullSpace() != "3")
            {
                // "M" is tested first, so it wins even on the first row.
                if (T.MAHASHIRA_KBN.IsNullSpace() == "M")
                {
                    //締め打ち
                    dRtn = CommonUtility.MRnd20(sCal.dKaidaka - sCal.dHarisei);
                }
                //第一行で柱が　基礎立上り型 or 柱型
                else if (sCal2.iHiroiCounter == 0)
                {
                    if (T.MAHASHIRA_KBN.IsNullSpace() == "P")
                    {
                        //基礎立ち上がり型
                        dRtn = CommonUtility.MRnd20(sCal.dKaidaka);
                    }
                    else //柱型
                    {
                        dRtn = CommonUtility.MRnd20(sCal.dKaidaka - sCal.dKisodaka);
                    }
                }
                else
                {
                    dRtn = CommonUtility.MRnd20(sCal.dKaidaka);
                }
            }
            else
            {
                //パネルゾーン部分の計算式長さ(m)
                if (sCal.dPanelZoneHM != 0)
                {
                    // For kind "3", only iShori 1 and 2 set a value; 0 or any other code leaves
                    // the length at 0. With a non-zero dPanelZoneHM, the span is dKaidaka less the
                    // panel zone, and also less dKisodaka on every row unless "P". For example,
                    // 3.50 − 0.50 − 0.80 = 2.20, while the panel zone itself is returned
                    // unrounded.
                    switch (iShori)
                    {
                        //柱スパン
                        case 1:
                            if (T.MAHASHIRA_KBN.IsNullSpace() == "P")
                            {
                                dRtn = CommonUtility.MRnd30(sCal.dKaidaka - sCal.dPanelZoneHM);
                            }
                            else //柱型、文字無し
                            {
                                dRtn = CommonUtility.MRnd30(sCal.dKaidaka - sCal.dKisodaka - sCal.dPanelZoneHM);
                            }
                            break;

                        //パネルゾーン
                        case 2: //パネルゾーン
                            dRtn = sCal.dPanelZoneHM;
                            break;
                    }
                }
                else
                {
                    // With dPanelZoneHM at zero, dHarisei takes its place: the span is dKaidaka −
                    // dHarisei, the panel zone is dHarisei, and dKisodaka is never deducted.
                    switch (iShori)
                    {
                        //柱スパン
                        case 1:
                            dRtn = CommonUtility.MRnd30(sCal.dKaidaka - sCal.dHarisei);
                            break;

                        //パネルゾーン
                        case 2: //パネルゾーン
                            dRtn = sCal.dHarisei;
                            break;
                    }
                }

            }
            return dRtn;
        }

        /// <summary>
        /// コンクリート強度区分コードを判定します
        /// </summary>
        private string getConKyodoCd(int iPcKbn)
        {
            // Only iPcKbn 2 uses CON_KYODO_CD; every other value, including 0, takes
            // HALF_PC_CON_KYODO_CD.
            if (iPcKbn == 2)
            {
                return H.CON_KYODO_CD;
            }
            else
            {
                return H.HALF_PC_CON_KYODO_CD;
            }
        }
    }
    
}
