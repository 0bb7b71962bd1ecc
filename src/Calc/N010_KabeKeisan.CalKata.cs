/*
 * Works out the formwork quantities for one wall entry of N010_KabeKeisan, taking its thickness
 * and formwork code from KL when that is set and from CL otherwise. calKataMain drives the work in
 * order. It first fixes the face codes, the face factors and the end areas in sCal, then adds the
 * side-face records step by step, the optional stop-form records, one KOSHO record and the end
 * (小口) forms. Each record comes from getKabeKeisanRrecord, is filled in, gets its quantity from
 * SetCalcWakuSuryo and is stored by SetKeisanRecord. The RC/PC codes in sPCkbn and sPCkbnSb are
 * shared state, so they must be set before each add. calKataMain does not call the door-opening
 * methods directly.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁の型枠数量を計算する
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region メソッド

        /// <summary>
        /// 型枠計算のメイン
        /// </summary>
        private void calKataMain()
        {
            //初期データ取得処理
            setCalInitKataData();

            //面数分の記載
            setCalKataRyomenData();

            //止め型枠計算フラグがtrueの場合
            if (keisanJoken.KABE_TOME_CALC_FLG == true)
            {
                // Runs only when the calculation condition asks for stop forms, and after the side
                // faces, so those records come first in the stored order.
                setCalKataTomekataData();
            }

            //壁一覧で、型枠工事～計算書様式図面追加出力の内容を取得
            setKabeKoshoData();

            //小口型枠
            setKoguchiKataData();

            // Runs last, once all the formwork and KOSHO records above have been stored.
            calKataOther();
        }

        /// <summary>
        /// 型枠種類コードと係数を設定する
        /// </summary>
        /// <param name="KatashuCd">型枠種類コード</param>
        /// <param name="KabeKbn">壁種別区分</param>
        private void setCalKataCodeAndKeisu(string KatashuCd, string KabeKbn)
        {
            // Becomes true when either face code came from M rather than from the list default. It
            // only matters when both face codes end up equal, where it picks between the 2/0 split
            // and the 1/1 split.
            bool bInput = false;

            //1面の型枠種類コード
            if (CommonUtility.IsNullSpace(M.KATASHU_CD_MEN_1) == "")
            {
                // A blank face code falls back to the code passed in from the wall list.
                sCal.kataShuCdMen1 = KatashuCd;
            }
            else
            {
                bInput = true;
                sCal.kataShuCdMen1 = M.KATASHU_CD_MEN_1;
            }

            //2面の型枠種類コード
            if (CommonUtility.IsNullSpace(M.KATASHU_CD_MEN_2) == "")
            {
                sCal.kataShuCdMen2 = KatashuCd;
            }
            else
            {
                bInput = true;
                sCal.kataShuCdMen2 = M.KATASHU_CD_MEN_2;
            }

            // Factor table: equal codes with kbn "3" give 1/2, equal codes with neither face
            // entered give 2/0, equal codes with an entered face give 1/1. Different codes give
            // 1/2 for kbn "3" and 1/1 otherwise. For example, both faces blank with kbn "1" yields
            // codes equal to KatashuCd and factors 2 and 0.
            if (sCal.kataShuCdMen1 == sCal.kataShuCdMen2)
            {
                // Kbn "3" always gives face 2 a factor of 2, whether or not the codes were
                // entered.
                if (KabeKbn == "3")
                {
                    sCal.kataKeisuMen1 = 1;
                    sCal.kataKeisuMen2 = 2;
                }
                else if (!bInput)
                {
                    // Both faces defaulted to the same code, so face 1 carries both faces with
                    // factor 2. The 0 on face 2 makes setCalKataRyomenData and
                    // setKataTateguKaikoRyomenData skip face 2 entirely.
                    sCal.kataKeisuMen1 = 2;
                    sCal.kataKeisuMen2 = 0;
                }
                else
                {
                    // The same code entered on a face is still counted as two separate face
                    // records of 1 each.
                    sCal.kataKeisuMen1 = 1;
                    sCal.kataKeisuMen2 = 1;
                }
            }
            else if (KabeKbn == "3")
            {
                // Codes can only differ when at least one face was entered in M, because two
                // blanks both fall back to KatashuCd.
                sCal.kataKeisuMen1 = 1;
                sCal.kataKeisuMen2 = 2;
            }
            else
            {
                sCal.kataKeisuMen1 = 1;
                sCal.kataKeisuMen2 = 1;
            }
        }

        /// <summary>
        /// 型枠壁長さ計算条件初期取得処理
        /// </summary>
        private void setCalInitKataData()
        {
            // Holds the wall thickness in metres from whichever list supplies this wall, and is
            // used for both end areas.
            decimal suryo;

            //壁一覧より、型枠種類Ｃｄを取得し、Keisuを設定
            if (KL != null)
            {
                // KL takes precedence. CL is read only when KL is null, so one of the two must be
                // set, or CL.KATASHU_CD throws a NullReferenceException.
                setCalKataCodeAndKeisu(KL.KATASHU_CD, KL.KABE_SHUBETSU_KBN);

                suryo = KL_ATSU_METER_ROUND20;
            }
            else
            {
                //地下壁一覧より、型枠種類Ｃｄを取得し、Keisuを設定
                setCalKataCodeAndKeisu(CL.KATASHU_CD, "1");

                // CL always passes kbn "1", so an underground wall never reaches the "3" branches
                // of the factor table.
                suryo = CL_ATSU_METER_ROUND20;
            }

            // End area on top is the inner dimension times the thickness, and on the sides the
            // wall height times the thickness. For example, 3.5 × 0.18 gives 0.63 on top, and a
            // height of 2.8 gives 2.8 × 0.18 = 0.504 on the sides. Both are rounded with MRnd20.
            // sCal.kabedaka must already hold the height.
            sCal.koguchiMensekiUe = CommonUtility.MRnd20(UCHI_SUNPO_METER_ROUND20 * suryo);
            sCal.koguchiMensekiYoko = CommonUtility.MRnd20((sCal.kabedaka) * suryo);

            // Keeps the two formulas as text, such as "3.5x0.18", next to the rounded areas.
            sKoeMensekiShikiUe = UCHI_SUNPO_METER_ROUND20.ToString() + "x" + suryo.ToString();
            sKoeMensekiShikiYoko = sCal.kabedaka.ToString() + "x" + suryo.ToString();

        }

        /// <summary>
        /// 両面型枠の幅を取得する(ステップ処理をして取得)
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        private decimal getCalKataRyomenHaba(SHORI eStep)
        {
            // Steps without a case, such as STEP6, return 0.
            decimal ret = 0;

            // Width per step: STEP1 is the full wall height, STEP2 and STEP3 the upper and lower
            // join thicknesses, and STEP4 and STEP5 the wall height again for the left and right
            // join strips.
            switch (eStep)
            {
                case SHORI.STEP1:
                case SHORI.STEP4:
                case SHORI.STEP5:
                    ret = sCal.kabedaka;
                    break;
                case SHORI.STEP2:
                    ret = JOIN_MASHI_ATSU_UE_METER_ROUND20;
                    break;
                case SHORI.STEP3:
                    ret = JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 両面型枠の長さを取得する(ステップ処理をして取得)
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        private decimal getCalKataRyomenLen(SHORI eStep)
        {
            // Any step not listed returns 0.
            decimal ret = 0;

            // Length per step: STEP1 to STEP3 use the inner dimension, while STEP4 and STEP5 use
            // the left and right join thicknesses. Paired with the width table, STEP1 is the whole
            // face and STEP2 to STEP5 are the strips covered by joined members.
            switch (eStep)
            {
                case SHORI.STEP1:
                case SHORI.STEP2:
                case SHORI.STEP3:
                    ret = UCHI_SUNPO_METER_ROUND20;
                    break;
                case SHORI.STEP4:
                    //左ジョイント幅(厚)を取得する
                    ret = JOIN_MASHI_ATSU_HIDARI_METER_ROUND20;
                    break;
                case SHORI.STEP5:
                    //右ジョイント幅(厚)を取得する
                    ret = JOIN_MASHI_ATSU_MIGI_METER_ROUND20;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 両面型枠の計算レコードを追加する
        /// </summary>
        /// <param name="eStep"></param>
        /// <param name="eMen"></param>
        private void setCalKataRyomenAdd(SHORI eStep, WAKUMEN eMen)
        {
            UdtKeisan rec;
            decimal dTmp;
            decimal dTmpLen;
            // Cleared when a deduction step has nothing to deduct, so no record is written for it.
            bool bflg = true;

            //初期化
            dTmp = getCalKataRyomenHaba(eStep);
            dTmpLen = getCalKataRyomenLen(eStep);

            // STEP2 and STEP3 negate the width and STEP4 and STEP5 negate the length, turning
            // those records into deductions. For example, a height of 3.0, an inner length of 5.0
            // and an upper join of 0.2 add 3.0 × 5.0 in STEP1 and −0.2 × 5.0 in STEP2.
            switch (eStep)
            {
                case SHORI.STEP2:
                case SHORI.STEP3:
                    // A zero or negative join thickness skips the record. STEP1 has no such check
                    // and is written even when its values are zero.
                    if (dTmp > 0)
                    {
                        dTmp *= -1;
                    }
                    else
                    {
                        bflg = false;
                    }

                    break;
                case SHORI.STEP4:
                case SHORI.STEP5:
                    if (dTmpLen > 0)
                    {
                        dTmpLen *= -1;
                    }
                    else
                    {
                        bflg = false;
                    }

                    break;
            }


            if (bflg)
            {
                //計算レコード
                rec = getKabeKeisanRrecord();

                //工法・部位コード
                rec.BUZAI_CD = 2;
                rec.CON_SHIKIBETSU = 0;
                // The code and the factor both follow the face, so a face-1 factor of 2 counts
                // both faces in one record.
                rec.KATASHU_CD = ((eMen == WAKUMEN.MEN1) ? sCal.kataShuCdMen1 : sCal.kataShuCdMen2);

                rec.WAKU_KASHO = (eMen == WAKUMEN.MEN1) ? sCal.kataKeisuMen1 : sCal.kataKeisuMen2;

                //計算する


                rec.WAKU_HABA = dTmp;

                //計算する


                rec.WAKU_LEN = dTmpLen;


                // M.KASHO multiplies the quantity by the number of identical places of this wall
                // entry.
                rec.WAKU_BAISU = this.M.KASHO;

                //計算する


                rec.WAKU_SURYO = SetCalcWakuSuryo(rec);

                // The RC/PC codes are read from fields set just before the call, by getRCPCkbnType
                // or setPCkbnParam.
                rec.PC_KBN_CD = sPCkbn;
                rec.PC_KBN_CD_SUB = sPCkbnSb;

                // SetCalcWakuSuryo must have run on this record first, since it uses the width,
                // length and counts set above.
                SetKeisanRecord(rec);
            }
        }

        /// <summary>
        /// 壁側面の計算
        /// </summary>
        private void setCalKataRyomenData()
        {
            //1面の設定
            for (int i = (int)SHORI.STEP1; i <= (int)SHORI.STEP5; i++)
            {
                // Sets the face-1 RC/PC codes before every face-1 step. Face 2 sets its codes once
                // before its loop.
                getRCPCkbnType(1);
                setCalKataRyomenAdd((SHORI)i, WAKUMEN.MEN1);
            }

            //2面の設定
            if (sCal.kataKeisuMen2 > 0)
            {
                // Face 2 is written only when its factor is above 0, which leaves it out in the
                // 2/0 case.
                getRCPCkbnType(2);
                for (int i = (int)SHORI.STEP1; i <= (int)SHORI.STEP5; i++)
                {
                    setCalKataRyomenAdd((SHORI)i, WAKUMEN.MEN2);
                }
            }
        }

        /// <summary>
        /// 止型枠の高さを取得する(ステップ処理をして取得)
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        private decimal getCalKataTomekataHaba(SHORI eStep)
        {
            decimal ret = 0;

            // For KL the thickness is split between the RC part and the half-PC part, while CL
            // uses its full thickness.
            if (KL != null)
            {
                switch (eStep)
                {
                    case SHORI.STEP1:
                    case SHORI.STEP2:
                    case SHORI.STEP3:

                        // STEP1 to STEP3 cover the RC part: the thickness minus the half-PC
                        // thickness. For example, 0.20 − 0.07 gives 0.13.
                        ret = KL_ATSU_METER_ROUND20 - HALF_PC_ATSU_METER_ROUND20;
                        break;
                    case SHORI.STEP4:
                    case SHORI.STEP5:
                    case SHORI.STEP6:

                        // STEP4 to STEP6 cover the half-PC part only.
                        ret = HALF_PC_ATSU_METER_ROUND20;
                        break;
                }
            }
            else
            {
                // CL has no PC split, so STEP4 to STEP6 return 0 here.
                switch (eStep)
                {
                    case SHORI.STEP1:
                    case SHORI.STEP2:
                    case SHORI.STEP3:

                        ret = CL_ATSU_METER_ROUND20;
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 止型枠の長さを取得する(ステップと止型枠位置をもらって、ステップ処理をして取得)
        /// </summary>
        /// <param name="eStep"></param>
        /// <param name="eTomekata"></param>
        /// <returns></returns>
        private decimal getCalKataTomekataLen(SHORI eStep, TOMEKATA eTomekata)
        {
            decimal ret = 0;

            if (KL != null)
            {
                // SAYU (sides) measures along the height and SHITA (bottom) measures along the
                // inner dimension. In both, steps 2 and 5 and steps 3 and 6 are the join strips
                // deducted later.
                switch (eTomekata)
                {
                    case TOMEKATA.SAYU:
                        switch (eStep)
                        {
                            case SHORI.STEP1:
                            case SHORI.STEP4:

                                ret = sCal.kabedaka;
                                break;

                            case SHORI.STEP2:
                            case SHORI.STEP5:

                                ret = JOIN_MASHI_ATSU_UE_METER_ROUND20;
                                break;

                            case SHORI.STEP3:
                            case SHORI.STEP6:

                                ret = JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
                                break;
                        }
                        break;

                    case TOMEKATA.SHITA:
                        switch (eStep)
                        {
                            case SHORI.STEP1:
                                // STEP1 and STEP4 return the same inner dimension, and the width
                                // table tells the RC part from the PC part.
                                ret = UCHI_SUNPO_METER_ROUND20;
                                break;

                            case SHORI.STEP4:
                                ret = UCHI_SUNPO_METER_ROUND20;
                                break;

                            case SHORI.STEP2:
                            case SHORI.STEP5:

                                //左ジョイント幅(厚)を取得する
                                ret = JOIN_MASHI_ATSU_HIDARI_METER_ROUND20;
                                break;
                            case SHORI.STEP3:
                            case SHORI.STEP6:
                                //右ジョイント幅(厚)を取得する
                                ret = JOIN_MASHI_ATSU_MIGI_METER_ROUND20;
                                break;
                        }
                        break;
                }
            }
            else
            {
                // CL only supports side stop forms in STEP1 to STEP3, so SHITA and any other step
                // return 0.
                if (eTomekata == TOMEKATA.SAYU)
                {
                    switch (eStep)
                    {
                        case SHORI.STEP1:
                            ret = sCal.kabedaka;
                            break;

                        case SHORI.STEP2:
                            ret = JOIN_MASHI_ATSU_UE_METER_ROUND20;
                            break;

                        case SHORI.STEP3:
                            ret = JOIN_MASHI_ATSU_SHITA_METER_ROUND20;
                            break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 止型枠の長さを追加する(ステップと止型枠位置をもらう)
        /// </summary>
        /// <param name="eStep"></param>
        /// <param name="eTomekata"></param>
        private void setCalKataTomekataAdd(SHORI eStep, TOMEKATA eTomekata)
        {
            UdtKeisan rec;
            decimal dTmpLen;
            bool bflg = true;
            int iLoop;

            //止型枠の長さを取得する(ステップ処理をして取得)
            dTmpLen = getCalKataTomekataLen(eStep, eTomekata);

            // Steps 2, 3, 5 and 6 become deductions when positive and are dropped when zero. Steps
            // 1 and 4 are written unchecked.
            switch (eStep)
            {
                case SHORI.STEP2:
                case SHORI.STEP3:
                case SHORI.STEP5:
                case SHORI.STEP6:
                    if (dTmpLen > 0)
                    {
                        dTmpLen *= -1;
                    }
                    else
                    {
                        bflg = false;
                    }
                    break;
            }


            if (bflg)
            {
                //計算レコード
                rec = getKabeKeisanRrecord();

                //工法・部位コード
                rec.BUZAI_CD = 2;
                rec.CON_SHIKIBETSU = 0;
                // The code comes straight from the list, not from the per-face codes in sCal.
                rec.KATASHU_CD = (KL != null) ? KL.KATASHU_CD : CL.KATASHU_CD;




                rec.WAKU_HABA = getCalKataTomekataHaba(eStep);


                rec.WAKU_LEN = dTmpLen;

                // Side stop forms use sCal.sayuNotJoinKeisu as the count, while the bottom stop
                // form always counts 1.
                rec.WAKU_KASHO = (eTomekata == TOMEKATA.SAYU) ? sCal.sayuNotJoinKeisu : 1;

                iLoop = 1;
                // A count of 2 is split into two records of 1 each, so each stored record stands
                // for one end. The quantity is then computed for that single count.
                if (rec.WAKU_KASHO == 2)
                {
                    rec.WAKU_KASHO = 1;
                    iLoop = 2;
                }


                rec.WAKU_BAISU = M.KASHO;

                //計算する


                rec.WAKU_SURYO = SetCalcWakuSuryo(rec);



                rec.PC_KBN_CD = sPCkbn;
                rec.PC_KBN_CD_SUB = sPCkbnSb;

                // Passes the same record object to SetKeisanRecord iLoop times.
                for (int i = 0; i < iLoop; i++)
                {
                    SetKeisanRecord(rec);
                }
            }
        }

        /// <summary>
        ///止型枠の計算
        /// </summary>
        private void setCalKataTomekataData()
        {
            if (KL != null)
            {
                // Side stop forms are written only when sayuNotJoinKeisu is above 0. STEP1 to
                // STEP3 are stored as RC.
                if (sCal.sayuNotJoinKeisu > 0)
                {
                    //記済区分記号の変更
                    setPCkbnParam(PCKBNTYPE.RC);
                    setCalKataTomekataAdd(SHORI.STEP1, TOMEKATA.SAYU);
                    setCalKataTomekataAdd(SHORI.STEP2, TOMEKATA.SAYU);
                    setCalKataTomekataAdd(SHORI.STEP3, TOMEKATA.SAYU);

                    // PC walls (kbn "3") also get the half-PC part in STEP4 to STEP6, stored with
                    // the PC codes.
                    if (CommonUtility.IsNullSpace(KL.KABE_SHUBETSU_KBN) == "3")
                    {
                        //記済区分記号の変更
                        setPCkbnParam(PCKBNTYPE.PC);
                        setCalKataTomekataAdd(SHORI.STEP4, TOMEKATA.SAYU);
                        setCalKataTomekataAdd(SHORI.STEP5, TOMEKATA.SAYU);
                        setCalKataTomekataAdd(SHORI.STEP6, TOMEKATA.SAYU);
                    }
                }

                // The bottom stop form is written only when no joined member code is entered below
                // the wall.
                if (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA) == "")
                {
                    //記済区分記号の変更
                    setPCkbnParam(PCKBNTYPE.RC);
                    setCalKataTomekataAdd(SHORI.STEP1, TOMEKATA.SHITA);
                    setCalKataTomekataAdd(SHORI.STEP2, TOMEKATA.SHITA);
                    setCalKataTomekataAdd(SHORI.STEP3, TOMEKATA.SHITA);

                    if (KL.KABE_SHUBETSU_KBN == "3")
                    {
                        //記済区分記号の変更
                        setPCkbnParam(PCKBNTYPE.PC);
                        setCalKataTomekataAdd(SHORI.STEP4, TOMEKATA.SHITA);
                        setCalKataTomekataAdd(SHORI.STEP5, TOMEKATA.SHITA);
                        setCalKataTomekataAdd(SHORI.STEP6, TOMEKATA.SHITA);

                    }
                }
            }
            else
            {
                // Underground walls get only the RC side stop forms in STEP1 to STEP3.
                if (sCal.sayuNotJoinKeisu > 0)
                {
                    //記済区分記号の変更
                    setPCkbnParam(PCKBNTYPE.RC);
                    setCalKataTomekataAdd(SHORI.STEP1, TOMEKATA.SAYU);
                    setCalKataTomekataAdd(SHORI.STEP2, TOMEKATA.SAYU);
                    setCalKataTomekataAdd(SHORI.STEP3, TOMEKATA.SAYU);
                }
            }
        }



        /// <summary>
        /// 建具開口の面積を追加する
        /// </summary>
        /// <param name="sShuCd">型枠の種別コード</param>
        /// <param name="iKasho">型枠の番数</param>
        /// <param name="eStep">判定するステップ</param>
        private void setTateguKaikoRyomenAdd(string sShuCd, int iKasho, SHORI eStep)
        {
            UdtKeisan rec;

            //計算レコード
            rec = getKabeKeisanRrecord();

            //工法・部位コード
            rec.BUZAI_CD = 2;
            rec.CON_SHIKIBETSU = 0;
            rec.KATASHU_CD = sShuCd;


            //計算する


            //PCの場合は、立ち上がり開口寸法高さ入力がないので、計算しても同じ
            rec.WAKU_HABA = getCalTateguKaikoTakasa(eStep) * -1;


            //計算する
            rec.WAKU_LEN = getCalTateguKaikohaba(eStep);

            // The face factor is used as the count, so a face-1 factor of 2 deducts the opening
            // from both faces at once.
            rec.WAKU_KASHO = iKasho;


            //建具箇所数
            rec.WAKU_BAISU = TK.TATEGU_KASHO;

            //計算する


            rec.WAKU_SURYO = SetCalcWakuSuryo(rec);



            // Uses the RC/PC codes that setKataTateguKaikoRyomenData set just before this call.
            rec.PC_KBN_CD = sPCkbn;
            rec.PC_KBN_CD_SUB = sPCkbnSb;

            // Each call stores one deduction record and skips no values, zero included.
            SetKeisanRecord(rec);

        }

        /// <summary>
        /// 建具開口の面積を追加する
        /// </summary>
        private void setKataTateguKaikoRyomenData()
        {
            //面積が開口部基準以下の場合計算しない
            if (sCal.tTategu.menseki > tsusoku.GEN_WAKU_KAIKO_BU_KEISU)
            {
                //記済区分記号の変更
                setPCkbnParam(PCKBNTYPE.RC);

                //型枠１面の計算
                setTateguKaikoRyomenAdd(sCal.kataShuCdMen1, sCal.kataKeisuMen1, SHORI.STEP1);

                //幅木がある場合計算する
                if (1 <= sCal.tTategu.keijoType && sCal.tTategu.keijoType <= 12)
                {
                    // The STEP2 record is added only for shape types 1 to 12 inclusive. An opening
                    // area equal to the threshold adds nothing at all, because the outer check is
                    // strictly greater.
                    setTateguKaikoRyomenAdd(sCal.kataShuCdMen1, sCal.kataKeisuMen1, SHORI.STEP2);
                }

                //型枠２面がある時計算する
                if (sCal.kataKeisuMen2 > 0)
                {
                    //記済区分記号の変更
                    setPCkbnParam(PCKBNTYPE.PC);

                    //型枠２面の計算
                    setTateguKaikoRyomenAdd(sCal.kataShuCdMen2, sCal.kataKeisuMen2, SHORI.STEP1);

                    //幅木がある場合計算する
                    if (1 <= sCal.tTategu.keijoType && sCal.tTategu.keijoType <= 12)
                    {
                        // Face 2 gets the same steps with its own code and factor, stored with the
                        // PC codes.
                        setTateguKaikoRyomenAdd(sCal.kataShuCdMen2, sCal.kataKeisuMen2, SHORI.STEP2);
                    }
                }
            }
        }

        /// <summary>
        /// 建具開口の抱き型枠の面積を追加する
        /// </summary>
        private void setKataTateguKaikoDakikataData()
        {
            // The reveal form around the opening uses the same RC/PC thickness split as the stop
            // forms.
            if (KL != null)
            {
                //記済区分記号の変更
                setPCkbnParam(PCKBNTYPE.RC);

                // The RC part is always written.
                setTateguKaikoDakikataAdd(SHORI.STEP1);

                //PCの場合
                if (KL.KABE_SHUBETSU_KBN == "3")
                {
                    //記済区分記号の変更
                    setPCkbnParam(PCKBNTYPE.PC);

                    // The half-PC reveal record is written only for PC walls.
                    setTateguKaikoDakikataAdd(SHORI.STEP2);
                }
            }
            else
            {
                //記済区分記号の変更
                setPCkbnParam(PCKBNTYPE.RC);

                // Underground walls have no PC part, so only STEP1 is written.
                setTateguKaikoDakikataAdd(SHORI.STEP1);
            }
        }
        /// <summary>
        /// 建具開口の抱き型枠の面積を追加する
        /// </summary>
        /// <param name="eStep">判定するステップ</param>
        private void setTateguKaikoDakikataAdd(SHORI eStep)
        {
            UdtKeisan rec;

            //計算レコード
            rec = getKabeKeisanRrecord();

            //工法・部位コード
            rec.BUZAI_CD = 2;
            rec.CON_SHIKIBETSU = 0;

            // STEP2 reads KL without a null check. It is reached only from the KL branch of
            // setKataTateguKaikoDakikataData.
            switch (eStep)
            {
                case SHORI.STEP1:
                    if (KL != null)
                    {
                        rec.KATASHU_CD = KL.KATASHU_CD;
                        // Width is the RC thickness for KL and the full thickness for CL, the same
                        // as in getCalKataTomekataHaba.
                        rec.WAKU_HABA = KL_ATSU_METER_ROUND20 - HALF_PC_ATSU_METER_ROUND20;
                    }
                    else
                    {
                        rec.KATASHU_CD = CL.KATASHU_CD;
                        rec.WAKU_HABA = CL_ATSU_METER_ROUND20;
                    }

                    break;

                case SHORI.STEP2:
                    rec.KATASHU_CD = KL.KATASHU_CD;
                    rec.WAKU_HABA = HALF_PC_ATSU_METER_ROUND20;
                    break;
            }

            // The length comes from getDakikatawakuNagasa and the count is fixed at 1. The
            // multiplier is the number of door places.
            rec.WAKU_LEN = getDakikatawakuNagasa();
            rec.WAKU_KASHO = 1;

            //建具箇所数
            rec.WAKU_BAISU = TK.TATEGU_KASHO;


            rec.WAKU_SURYO = SetCalcWakuSuryo(rec);



            rec.PC_KBN_CD = sPCkbn;
            rec.PC_KBN_CD_SUB = sPCkbnSb;

            SetKeisanRecord(rec);

        }

        


        /// <summary>
        /// 打設高さがある場合、KOSHOレコードを追加する
        /// </summary>
        private void setKabeKoshoData()
        {
            UdtKosho rec;
            decimal kabehaba;

            // KOSHO_BUN_TAKASA_METER is nullable, and a null compares false here, so no KOSHO
            // record is added for it.
            if (M.KOSHO_BUN_TAKASA_METER > 0)
            {
                //コスト情報レコード１行追加
                rec = GetNewKoshoRecord();

                //打設高さ - 上部マシ厚
                kabehaba = M.KOSHO_BUN_TAKASA_METER.Value - JOIN_MASHI_ATSU_UE_METER_ROUND20;

                if (KL != null)
                {
                    rec.BUI_CD = KL.SHUKEI_BUI_CD;
                }
                else
                {
                    rec.BUI_CD = CL.SHUKEI_BUI_CD;
                }

                rec.KIGO = M.KIGO;
                rec.KAI_SEQ = M.SHUKEI_KAI_SEQ;
                rec.TORI_NM = M.TORI_NM;

                // Quantity is the minus-join wall width × (pour height − upper join thickness) × 2
                // × KASHO. For example, a width of 4.0, a pour height of 2.5, an upper join of 0.2
                // and a KASHO of 3 give 4.0 × 2.3 × 2 × 3 = 55.2, rounded with MRnd20.
                rec.SURYO = CommonUtility.MRnd20(sCal.minusMashiKabehaba * kabehaba * 2 * M.KASHO);

                rec.KUTAI_KBN_CD = M.KUTAI_KBN_CD;
                // The formula text lists the height first, then the width, then 2, which is the
                // reverse of the order used in SURYO.
                rec.CALC_SHIKI = getDecimalFormat(kabehaba)
                               + "*" + getDecimalFormat(sCal.minusMashiKabehaba)
                               + "*2";

                // "*KASHO" is appended only when KASHO is not 1, so a single place shows just the
                // three factors.
                if (M.KASHO != 1)
                {
                    rec.CALC_SHIKI += "*" + M.KASHO.ToString();
                }

                SetKoshoRecord(rec);
            }
        }

        /// <summary>
        ///  小口型枠の計算
        /// </summary>
        private void setKoguchiKataData()
        {
            decimal chkhaba;

            // Type 0 checks each end area against the join threshold and type 1 checks the wall
            // thickness. Any other type adds no end forms.
            switch (kabeKijun.KOGUCHI_KEISOKU_TYPE)
            {
                case 0: // 個別
                    //上の長さ
                    if (sCal.koguchiMensekiUe > tsusoku.GEN_WAKU_JOIN_BU_KEISU)
                    {
                        //止型枠面積計算(上)
                        setKoguchiKataU();
                    }

                    //左右の長さ
                    if (sCal.koguchiMensekiYoko > tsusoku.GEN_WAKU_JOIN_BU_KEISU)
                    {
                        //止型枠(左右)面積計算
                        setKoguchiKataL();
                        // Left and right share one test, because both use sCal.koguchiMensekiYoko.
                        setKoguchiKataR();
                    }
                    break;
                case 1: //平均
                    if (KL != null)
                    {
                        // Averaging ignores the areas and looks only at the thickness of whichever
                        // list supplies the wall.
                        chkhaba = KL_ATSU_METER_ROUND20;
                    }
                    else
                    {
                        chkhaba = CL_ATSU_METER_ROUND20;
                    }
                    // A thickness of exactly 0.2 m qualifies. For example, 0.18 adds nothing and
                    // 0.20 adds all three ends.
                    if (chkhaba >= 0.2M)
                    {
                        //上
                        setKoguchiKataU();
                        //左
                        setKoguchiKataL();
                        //右
                        setKoguchiKataR();
                    }
                    break;
            }
        }

        /// <summary>
        /// 止型枠面積計算(上)
        /// </summary>
        private void setKoguchiKataU()
        {
            // The top end form depends on the joined member code above. Any code not listed adds
            // nothing.
            switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE))
            {
                case "FG":
                case "FB":
                case "G":
                case "B":
                    // For FG, FB, G and B, join type "1" or "4" qualifies. JOIN_KUTAI_KBN_CD_UE
                    // must then have a value, or .Value throws an InvalidOperationException.
                    if ((CommonUtility.IsNullSpace(sCal.joinShubetsuUe) == "1" || CommonUtility.IsNullSpace(sCal.joinShubetsuUe) == "4"))
                    {
                        setKoguchiKataSb(M.JOIN_BUI_MOJI_UE
                                            , M.JOIN_WAKU_SHUBETSU_CD_UE
                                            , sCal.koguchiMensekiUe
                                            , M.JOIN_KUTAI_KBN_CD_UE.Value);
                    }
                    break;
                case "S":
                case "FS":
                    // For S and FS, only join type "1" qualifies.
                    if (CommonUtility.IsNullSpace(sCal.joinShubetsuUe) == "1")
                    {
                        setKoguchiKataSb(M.JOIN_BUI_MOJI_UE
                                            , M.JOIN_WAKU_SHUBETSU_CD_UE
                                            , sCal.koguchiMensekiUe
                                            , M.JOIN_KUTAI_KBN_CD_UE.Value);
                    }
                    break;
            }
        }

        /// <summary>
        /// 止型枠面積計算(左)
        /// </summary>
        private void setKoguchiKataL()
        {
            // The left end form is written only for the member codes C, W and BW with join type
            // "1" or "4". It uses the side area.
            switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI))
            {
                case "C":
                case "W":
                case "BW":
                    if ((CommonUtility.IsNullSpace(sCal.joinShubetsuHidari) == "1" || CommonUtility.IsNullSpace(sCal.joinShubetsuHidari) == "4"))
                    {
                        setKoguchiKataSb(M.JOIN_BUI_MOJI_HIDARI
                                            , M.JOIN_WAKU_SHUBETSU_CD_HIDARI
                                            , sCal.koguchiMensekiYoko
                                            , M.JOIN_KUTAI_KBN_CD_HIDARI.Value);
                    }
                    break;
            }
        }
        /// <summary>
        /// 止型枠面積計算(右)
        /// </summary>
        private void setKoguchiKataR()
        {
            // Mirrors setKoguchiKataL, using the right-hand member code, join type and area.
            switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI))
            {
                case "C":
                case "W":
                case "BW":
                    if ((CommonUtility.IsNullSpace(sCal.joinShubetsuMigi) == "1" || CommonUtility.IsNullSpace(sCal.joinShubetsuMigi) == "4"))
                    {
                        setKoguchiKataSb(M.JOIN_BUI_MOJI_MIGI
                                            , M.JOIN_WAKU_SHUBETSU_CD_MIGI
                                            , sCal.koguchiMensekiYoko
                                            , M.JOIN_KUTAI_KBN_CD_MIGI.Value);
                    }
                    break;
            }
        }


        /// <summary>
        /// 集計先部位符号から部位コードを取得する
        /// </summary>
        /// <param name="sBuiMoji">集計部位コード</param>
        /// <returns></returns>
        private int getKoguchiShukeiSakiBuiCD(string sBuiMoji)
        {
            int ret;

            // Maps the member code to its BUI_CD value. Any code not listed, FS included, returns
            // 0.
            switch (CommonUtility.IsNullSpace(sBuiMoji))
            {
                case "FG":
                    ret = (int)BUI_CD.FG;
                    break;
                case "FB":
                    ret = (int)BUI_CD.FB;
                    break;
                case "G":
                    ret = (int)BUI_CD.G;
                    break;
                case "B":
                    ret = (int)BUI_CD.B;
                    break;
                case "S":
                    ret = (int)BUI_CD.S;
                    break;
                case "C":
                    ret = (int)BUI_CD.C;
                    break;
                case "BW":
                    ret = (int)BUI_CD.BW;
                    break;
                case "W":
                    ret = (int)BUI_CD.W;
                    break;
                default:
                    ret = 0;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 集計先工事回数を取得
        /// </summary>
        /// <param name="sBuiMoji">集計部位コード</param>
        /// <returns></returns>
        private int getKoguchiKaiSeq(string sBuiMoji)
        {
            // Starts from M.KAI_SEQ, which may be null.
            int? ret = M.KAI_SEQ;

            switch (CommonUtility.IsNullSpace(sBuiMoji))
            {
                case "FG":
                case "FB":
                case "G":
                case "B":
                case "S":
                    // FG, FB, G, B and S add 1. For example, a KAI_SEQ of 3 with "G" gives 4,
                    // while "C" keeps 3. A null stays null after adding 1.
                    ret = ret + 1;
                    break;
            }

            // A null sequence is returned as 0.
            return (ret == null) ? 0 : ret.Value;
        }

        #endregion メソッド
    }
}
