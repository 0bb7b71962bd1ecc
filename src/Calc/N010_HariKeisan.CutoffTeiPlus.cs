/*
 * Computes beam cut-off bar lengths and their extra lengths from text inputs and the beam
 * dimensions in sCal and sCal2, and writes them into the shared calculation record.
 * setCalTekinCutoffTeiPlus turns a cut-off position, given as a millimetre number or a fraction
 * expression, into TEKIN_LEN. It then fills the left or right extra length and their total
 * TEI_LEN, passing non-blank extra-length text to getCalTetsuShukinCutoffYocho.
 * getCalTetsuShukinKatamochiTeichaku picks an anchorage length by layer, by the keisanJoken
 * anchorage type and by member kind. setCalTetsuShukinData walks two bar sets over six layers,
 * calling setCalTetsuShukinTypeProc for each layer that has a positive count.
 */
using System;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    ///	ExVBの集計表計_梁_Lcal_Code.basの変換
    ///	概要：	梁計算のみ
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        #region メインカットオフ1拡幅時の数式化対応用

        /// <summary>
        /// メインカットオフ１拡幅時の数式化対応用の演算結果を取る
        /// </summary>
        /// <remarks>
        /// 数式化の対応では、この処理全体を書き換え(集計表で20mm単位としているところは一貫して同じ処理)
        /// </remarks>
        /// <param name="iCutoffType">複筋定着形式</param>
        /// <param name="sCutlen1">カットオフ位置++1チェック用</param>
        /// <param name="sCutlen2">引抜位置++1チェック用</param>
        /// <param name="sCutlen1Y">余長</param>
        /// <param name="uKeisan">計算結果(複筋径から、端部補強筋の計算までで使う)</param>
        private void setCalTekinCutoffTeiPlus(int iCutoffType, string sCutlen1, string sCutlen2, string sCutlen1Y,
            ref UdtKeisan uKeisan)
        {
            // TryParse writes straight into this variable, and each accepting branch then
            // overwrites it with the rounded cut-off length that ends in uKeisan.TEKIN_LEN. When
            // no branch accepts sCutlen1, uKeisan is left exactly as it was on entry.
            decimal dCutlen1 = 0m;    // カットオフ長1
            // A null flag counts as false. With false, a blank extra-length input gives 0 in the
            // numeric branches below. The fraction-expression branches and case 13's fraction-only
            // path do not read this flag at all.
            bool bYochoAutoCalc = (keisanJoken.CUTOFF_YOT_AUTO_CALC_FLG ?? false);
            // Types are handled in three groups. 5, 6, 9, 10 and 18 to 21 measure the cut-off from
            // one end. 7, 8, 11 and 12 measure it back from the full beam length. 13 removes an
            // amount from both ends. Any other type leaves uKeisan untouched.
            switch (iCutoffType)
            {
                // In this group the input is the cut-off length itself. A plain number is
                // millimetres, and a text such as "1/4" is a fraction of sCal.dHariLen.
                case 5:
                case 6:
                case 9:
                case 10:
                case 18:
                case 19:
                case 20:
                case 21:
                    {
                        // カットオフ位置+α
                        if (decimal.TryParse(sCutlen1, out dCutlen1))
                        {
                            // Millimetres are converted to the unit of sCal.dHariLen by dividing
                            // by 1000 before rounding. For example, "1500" becomes 1.5, which then
                            // goes through MRnd20.
                            dCutlen1 = CommonUtility.MRnd20(dCutlen1 / 1000.0m);

                            // カットオフ長１寸法が数値のとき

                            // 余長つき
                            if (bYochoAutoCalc == true)
                            {
                                // Types 5, 9, 18 and 20 write only the right extra length
                                // (MIGI_TEI_LEN), and 6, 10, 19 and 21 write only the left
                                // (HIDARI_TEI_LEN). The side that is not written keeps its value
                                // from entry and still goes into the TEI_LEN sum.
                                switch ((iCutoffType))
                                {
                                    //上：片持ち定着・下：片持定着
                                    case 5:
                                    case 9:
                                    case 18:
                                    case 20:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                // NULLの場合は規定長さを設定
                                                uKeisan.MIGI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                            }
                                            else
                                            {
                                                // Any non-blank extra-length text is resolved by
                                                // getCalTetsuShukinCutoffYocho whether or not
                                                // auto-calculation is on. With a bar diameter of 25,
                                                // "10D" gives 250 mm, which becomes 0.25 before
                                                // rounding.
                                                uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }
                                            // 集計表ではここで変数に入れその値でD24を計算してるが、代入値が同じなので実質不変
                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            // Both sides are read through .Value, so
                                            // HIDARI_TEI_LEN must already hold a value on entry.
                                            // It is not assigned in this branch, and its stored
                                            // value is added as is.
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    //下：片持ち定着
                                    case 6:
                                    case 10:
                                    case 19:
                                    case 21:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                // NULLの場合は規定長さを設定
                                                uKeisan.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                            }
                                            else
                                            {
                                                // Mirror of the right-side case. Only HIDARI_TEI_LEN
                                                // is written here, and the MIGI_TEI_LEN held on
                                                // entry is what gets added into TEI_LEN below.
                                                uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }

                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            // 余長なし
                            {
                                // Without auto-calculation, a blank extra length becomes exactly 0
                                // instead of the rounded default sCal2.dYocho. Explicit
                                // extra-length text is still calculated as in the auto branch.
                                switch ((iCutoffType))
                                {
                                    //上：片持ち定着・下：片持定着
                                    case 5:
                                    case 9:
                                    case 18:
                                    case 20:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                // A blank right extra length makes TEI_LEN equal to
                                                // whatever HIDARI_TEI_LEN already holds.
                                                uKeisan.MIGI_TEI_LEN = new decimal(0);
                                            }
                                            else
                                            {
                                                uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }
                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    //下：片持ち定着
                                    case 6:
                                    case 10:
                                    case 19:
                                    case 21:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                // A blank left extra length makes TEI_LEN equal to
                                                // whatever MIGI_TEI_LEN already holds.
                                                uKeisan.HIDARI_TEI_LEN = new decimal(0);
                                            }
                                            else
                                            {
                                                uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }

                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }

                        }
                        else if ((sCutlen1.Length >= 3 && CommonUtility.Mid(sCutlen1, 2, 1) == "/"))
                        {
                            // 式
                            decimal dExprVal = CommonUtility.CalShikiToVal(sCutlen1, 0);  // 式の値
                            // The expression value scales the beam length. If CalShikiToVal yields
                            // 0.25 for "1/4" and dHariLen is 6.0, the cut-off is MRnd20(1.5).
                            // Unlike group 7 to 12, no fallback applies when the result is 0 or
                            // less.
                            dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen * dExprVal);

                            // カットオフ長１寸法が数式(寸法/寸法)のとき
                            switch ((iCutoffType))
                            {
                                //上：片持ち定着・下：片持定着
                                case 5:
                                case 9:
                                case 18:
                                case 20:
                                    {
                                        // カットオフ長１余長
                                        if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                        {
                                            // In the expression branch a blank extra length takes
                                            // sCal2.dYocho as it stands, without MRnd20 and
                                            // regardless of the auto-calculation flag.
                                            uKeisan.MIGI_TEI_LEN = sCal2.dYocho;
                                        }
                                        else
                                        {
                                            uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                        }
                                        uKeisan.TEKIN_LEN = dCutlen1;
                                        uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                    }
                                    break;

                                //下：片持ち定着
                                case 6:
                                case 10:
                                case 19:
                                case 21:
                                    {
                                        // カットオフ長１余長
                                        if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                        {
                                            // Same rule as the right side: the unrounded default
                                            // goes to the left extra length, whatever the
                                            // auto-calculation flag says.
                                            uKeisan.HIDARI_TEI_LEN = sCal2.dYocho;
                                        }
                                        else
                                        {
                                            uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                        }

                                        uKeisan.TEKIN_LEN = dCutlen1;
                                        uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                    }
                                    break;

                                default:
                                    break;
                            }

                        }
                    }
                    // Text that is neither a number nor an expression with '/' as the character
                    // returned by Mid(sCutlen1, 2, 1) falls through here with no field written.
                    break;

                // In this group the input is the distance removed from the far end. The cut-off
                // length is the beam length minus the input, either in millimetres or as a
                // fraction of the beam.
                case 7:
                case 8:
                case 11:
                case 12:
                    {
                        // カットオフ位置-α
                        if (decimal.TryParse(sCutlen1, out dCutlen1))
                        {
                            // With dHariLen 6.0 and input "1500", the result is MRnd20(6.0 - 1.5)
                            // = MRnd20(4.5).
                            dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen - dCutlen1 / 1000.0m);

                            // 0以下の場合は梁有効長の3/4を設定
                            if (dCutlen1 <= 0)
                            {
                                // An input of at least the beam length would leave no bar, so
                                // three quarters of the beam is used instead. For example, with
                                // dHariLen 6.0 and "7000", 6.0 - 7.0 = -1.0, which is replaced by
                                // MRnd20(4.5).
                                dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
                            }

                            // カットオフ長１寸法が数値のとき

                            // 余長つき
                            if (bYochoAutoCalc == true)
                            {
                                // Types 7 and 11 write the right extra length, and types 8 and 12
                                // the left. Blank text takes MRnd20(sCal2.dYocho) here because
                                // auto-calculation is on.
                                switch ((iCutoffType))
                                {
                                    //上：スタブ・下：スタブ
                                    case 7:
                                    case 11:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                uKeisan.MIGI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                            }
                                            else
                                            {
                                                uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }
                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    //下：スタブ
                                    case 8:
                                    case 12:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                uKeisan.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                            }
                                            else
                                            {
                                                uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }

                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            // 余長なし
                            {
                                // Without auto-calculation, blank extra-length text gives 0 for
                                // the written side. Explicit text is still resolved through
                                // getCalTetsuShukinCutoffYocho.
                                switch ((iCutoffType))
                                {
                                    //上：スタブ・下：スタブ
                                    case 7:
                                    case 11:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                uKeisan.MIGI_TEI_LEN = new decimal(0);
                                            }
                                            else
                                            {
                                                uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }
                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    //下：スタブ
                                    case 8:
                                    case 12:
                                        {
                                            // カットオフ長１余長
                                            if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                            {
                                                uKeisan.HIDARI_TEI_LEN = new decimal(0);
                                            }
                                            else
                                            {
                                                uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                            }

                                            uKeisan.TEKIN_LEN = dCutlen1;
                                            uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }

                        }
                        else if ((sCutlen1.Length >= 3 && CommonUtility.Mid(sCutlen1, 2, 1) == "/"))
                        {
                            // カットオフ位置-α
                            // 式
                            decimal dExprVal = CommonUtility.CalShikiToVal(sCutlen1, 0);  // 式の値
                            // The fraction gives the part removed from the far end, so with
                            // dHariLen 6.0 and a value of 0.25 the result is MRnd20(6.0 - 1.5).
                            // This path has no 3/4 fallback, so a value of 1 or more gives a
                            // result of 0 or less, which is kept.
                            dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen - (sCal.dHariLen * dExprVal));

                            // カットオフ長１寸法が数式(寸法/寸法)のとき
                            switch ((iCutoffType))
                            {
                                //上：スタブ・下：スタブ
                                case 7:
                                case 11:
                                    {
                                        // カットオフ長１余長
                                        if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                        {
                                            // As in the first group's expression branch, a blank
                                            // extra length takes the unrounded sCal2.dYocho
                                            // whatever the auto-calculation flag says.
                                            uKeisan.MIGI_TEI_LEN = sCal2.dYocho;
                                        }
                                        else
                                        {
                                            uKeisan.MIGI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                        }
                                        uKeisan.TEKIN_LEN = dCutlen1;
                                        uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                    }
                                    break;

                                //下：スタブ
                                case 8:
                                case 12:
                                    {
                                        // カットオフ長１余長
                                        if (CommonUtility.IsNullSpace(sCutlen1Y) == "")
                                        {
                                            uKeisan.HIDARI_TEI_LEN = sCal2.dYocho;
                                        }
                                        else
                                        {
                                            uKeisan.HIDARI_TEI_LEN = getCalTetsuShukinCutoffYocho(sCutlen1Y, uKeisan.TEKIN_KEI.Value);
                                        }

                                        uKeisan.TEKIN_LEN = dCutlen1;
                                        uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    break;


                // Both ends are trimmed. sCutlen1 and sCutlen2 each give an amount removed from
                // the beam length, and both extra lengths are set together. sCutlen1Y is not read
                // in this case.
                case 13:
                    {
                        decimal dBarAlpha1 = 0m;
                        decimal dBarAlpha2 = 0m;
                        // Set when at least one of the two inputs parsed as a plain number. It
                        // decides whether the auto-calculation flag matters further down.
                        bool b入力形式数値 = false;

                        // A blank input is replaced by the quarter-beam expression. The string
                        // parameter is a local copy, so the caller's value does not change.
                        if (CommonUtility.IsNullSpace(sCutlen1) == "")
                        {
                            sCutlen1 = "1/4";
                        }

                        if (CommonUtility.IsNullSpace(sCutlen2) == "")
                        {
                            sCutlen2 = "1/4";
                        }

                        // Starts as invalid and is cleared only by a successful parse. If sCutlen1
                        // fails, sCutlen2 is never examined and nothing is written.
                        bool b入力形式不正 = true;
                        if (decimal.TryParse(sCutlen1, out dBarAlpha1))
                        {
                            dBarAlpha1 = dBarAlpha1 / 1000.0m;
                            b入力形式不正 = false;
                            b入力形式数値 = true;
                        }
                        else
                        {
                            // A non-numeric first input counts only if it looks like a fraction.
                            // That amount is beam-relative and is not rounded on its own.
                            if (sCutlen1.Length >= 3 && CommonUtility.Mid(sCutlen1, 2, 1) == "/")
                            {
                                decimal dExprVal = CommonUtility.CalShikiToVal(sCutlen1, 0);
                                dBarAlpha1 = sCal.dHariLen * dExprVal;
                                b入力形式不正 = false;
                            }
                        }

                        // The flag is reset to invalid so that sCutlen2 has to prove itself valid
                        // too. Both inputs must be valid before any result is produced.
                        if (b入力形式不正 == false)
                        {
                            b入力形式不正 = true;
                            if (decimal.TryParse(sCutlen2, out dBarAlpha2))
                            {
                                dBarAlpha2 = dBarAlpha2 / 1000.0m;
                                b入力形式不正 = false;
                                b入力形式数値 = true;
                            }
                            else
                            {
                                if (sCutlen2.Length >= 3 && CommonUtility.Mid(sCutlen2, 2, 1) == "/")
                                {
                                    decimal dExprVal = CommonUtility.CalShikiToVal(sCutlen2, 0);
                                    dBarAlpha2 = sCal.dHariLen * dExprVal;
                                    b入力形式不正 = false;
                                }
                            }
                        }

                        if (b入力形式不正 == false)
                        {
                            // Both amounts are subtracted together before a single rounding. If
                            // dHariLen is 6.0 and each "1/4" evaluates to 0.25, 6.0 - 1.5 - 1.5
                            // gives MRnd20(3.0).
                            dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen - dBarAlpha1 - dBarAlpha2);
                            if (dCutlen1 <= 0)
                            {
                                // When the two ends overlap or meet, half the beam length is used
                                // instead. For example, 6.0 - 4.0 - 3.0 = -1.0 becomes
                                // MRnd20(3.0).
                                dCutlen1 = CommonUtility.MRnd20(sCal.dHariLen / 2);
                            }

                            // A mix of one number and one fraction counts as numeric, so the
                            // auto-calculation flag applies. Two fractions skip to the else branch
                            // below.
                            if (b入力形式数値)
                            {
                                // 余長つき
                                if (bYochoAutoCalc == true)
                                {
                                    // 集計表ではD20に入れ、それをD22に代入しているが、出力に関わるところでは扱わないので割愛
                                    uKeisan.TEKIN_LEN = dCutlen1;
                                    // Both sides get the same rounded default, so TEI_LEN is twice
                                    // MRnd20(sCal2.dYocho).
                                    uKeisan.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                    uKeisan.MIGI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                    uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                                }
                                else
                                // 余長なし
                                {
                                    uKeisan.TEKIN_LEN = dCutlen1;
                                    // Unlike the other cases, every extra length and the total are
                                    // cleared here, including the side that other cases leave
                                    // alone.
                                    uKeisan.HIDARI_TEI_LEN = new decimal(0);
                                    uKeisan.MIGI_TEI_LEN = new decimal(0);
                                    uKeisan.TEI_LEN = new decimal(0);
                                }
                            }
                            else
                            {
                                // With two fraction inputs, both sides always get the rounded
                                // default whatever the auto-calculation flag says.
                                uKeisan.TEKIN_LEN = dCutlen1;
                                uKeisan.HIDARI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                uKeisan.MIGI_TEI_LEN = CommonUtility.MRnd20(sCal2.dYocho);
                                uKeisan.TEI_LEN = uKeisan.HIDARI_TEI_LEN.Value + uKeisan.MIGI_TEI_LEN.Value;
                            }

                        }
                    }
                    break;

                // Types outside the three groups leave every uKeisan field as it was.
                default:
                    break;
            }
        }
        #endregion



        #region 定着・端末定着計算

        /// <summary>
        /// 定着・端末定着計算
        /// </summary>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="dPlus">定着長さ加算</param>
        /// <param name="sZai">材料記号「R1」</param>
        /// <param name="iKei">径</param>
        /// <returns>定着長さ</returns>
        private decimal getCalTetsuShukinKatamochiTeichaku(eDAN_KBN eDanKbn, decimal dPlus, string sZai, int iKei)
        {
            // Stays 0 for any layer other than 上段 or 下段, such as 上1段, and for an anchorage type
            // outside 0 to 3.
            decimal dTeichaku = 0m;

            // Upper and lower are handled alike. They differ only in the anchorage target passed
            // to getHariTeichakuTsugiteNagasa (UWA or SHITA) and in the last argument of
            // getCalTetsuShukinTeiMax (dLA8D or dLB8D).
            switch (eDanKbn)
            {
                case eDAN_KBN.上段:
                    // Type 0 always uses the standard length from getHariTeichakuTsugiteNagasa.
                    // Types 1 to 3 change the result only for members whose kind string is "FG" or
                    // "G" and only when dPlus is zero.
                    switch (keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE)
                    {
                        case 0:
                            // The last argument is 0 at every call in this method, and sZai and
                            // iKei are passed through unchanged.
                            dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                            break;
                        case 1:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    // dPlus is only tested against zero, and its size is never
                                    // used. Any non-zero value, negative included, selects the
                                    // standard length.
                                    if (dPlus == 0)
                                    {
                                        // Type 1 replaces the standard length with the precomputed
                                        // sCal2.d40D value.
                                        dTeichaku = sCal2.d40D;
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    break;
                            }
                            break;
                        case 2:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    if (dPlus == 0)
                                    {
                                        decimal dTei;
                                        dTei = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);    // 上端筋の定着長
                                        // Three quarters of the lower column's
                                        // sCal.dHariMabashiraLow, rounded, plus sCal2.d8D. For
                                        // example, 0.8 gives MRnd20(0.6) plus d8D.
                                        decimal dMax = CommonUtility.MRnd20(sCal.dHariMabashiraLow * 3 / 4) + sCal2.d8D; // 柱巻　下柱の3/4
                                        // Type 2 combines d40D, the standard length, the
                                        // column-based bound and dLA8D through
                                        // getCalTetsuShukinTeiMax.
                                        dTeichaku = getCalTetsuShukinTeiMax(sCal2.d40D, dTei, dMax, sCal2.dLA8D);
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    break;
                            }
                            break;
                        case 3:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    if (dPlus == 0)
                                    {
                                        decimal dTei;
                                        dTei = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);    // 上端筋の定着長
                                        decimal dMax = CommonUtility.MRnd20(sCal.dHariMabashiraLow * 3 / 4) + sCal2.d8D; // 柱巻　下柱の3/4
                                        // Type 3 matches type 2 except that 0 takes the place of
                                        // sCal2.d40D in the first argument.
                                        dTeichaku = getCalTetsuShukinTeiMax(0, dTei, dMax, sCal2.dLA8D);
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_UWA_TEI, sZai, iKei, 0);//上端筋の定着長
                                    break;
                            }
                            break;
                    }
                    break;
                // Lower-layer mirror of the block above, using the KATA_HARI_SHITA_TEI target
                // throughout.
                case eDAN_KBN.下段:
                    switch (keisanJoken.HARI_HIPARI_TEKIN_TEI_TYPE)
                    {
                        case 0:
                            dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                            break;
                        case 1:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    if (dPlus == 0)
                                    {
                                        dTeichaku = sCal2.d40D;
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    break;
                            }
                            break;
                        case 2:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    if (dPlus == 0)
                                    {
                                        decimal dTei;
                                        dTei = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);    // 下端筋の定着長
                                        decimal dMax = CommonUtility.MRnd20(sCal.dHariMabashiraLow * 3 / 4) + sCal2.d8D; // 柱巻　下柱の3/4
                                        // The lower side passes sCal2.dLB8D where the upper side
                                        // passes dLA8D, and otherwise matches type 2 above.
                                        dTeichaku = getCalTetsuShukinTeiMax(sCal2.d40D, dTei, dMax, sCal2.dLB8D);
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    break;
                            }
                            break;
                        case 3:
                            switch (sCal.sHariBuiCdToBuiMoji)
                            {
                                case "FG":
                                case "G":
                                    if (dPlus == 0)
                                    {
                                        decimal dTei;
                                        dTei = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);    // 下端筋の定着長
                                        decimal dMax = CommonUtility.MRnd20(sCal.dHariMabashiraLow * 3 / 4) + sCal2.d8D; // 柱巻　下柱の3/4
                                        // Type 3 lower: 0 replaces d40D, as on the upper side.
                                        dTeichaku = getCalTetsuShukinTeiMax(0, dTei, dMax, sCal2.dLB8D);
                                    }
                                    else
                                    {
                                        dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    }
                                    break;
                                default:
                                    dTeichaku = getHariTeichakuTsugiteNagasa(eTEI_TGT.KATA_HARI_SHITA_TEI, sZai, iKei, 0);//下端筋の定着長
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Returns the unrounded value from whichever helper ran, or 0 when no case matched.
            return dTeichaku;
        }

        #endregion
        #region カットオフ（余長）

        /// <summary>
        /// カットオフ（余長）
        /// </summary>
        /// <param name="sYocho">余長</param>
        /// <param name="iKei">径</param>
        /// <returns>切筋長さ</returns>
        private decimal getCalTetsuShukinCutoffYocho(string sYocho, int iKei)
        {
            // Stays 0 when the text is neither a number, nor exactly "H", nor a multiplier
            // followed by "D".
            decimal dYocho = 0m;

            // A number is millimetres, so "200" becomes MRnd20(0.2). Only upper-case "H", matched
            // by ordinal string comparison, takes the rounded beam depth sCal.dHarisei. Every
            // other text goes on to the D branch below.
            if (decimal.TryParse(sYocho, out decimal dChk))
            {
                //定着が数値のとき
                dYocho = CommonUtility.MRnd20(dChk / 1000.0m);    // 定着

            }
            else if (sYocho == "H")
            {
                //定着がHのとき
                dYocho = CommonUtility.MRnd20(sCal.dHarisei); //梁成
            }
            else   //定着がDのとき
            {
                int iIdx;
                string sHaraiteki = "";
                // "D" must appear after at least one character. A text starting with "D", or
                // without one, leaves 0. For "10D" IndexOf gives 2, and the two characters before
                // it are the multiplier.
                if ((iIdx = sYocho.IndexOf("D")) > 0)
                {
                    sHaraiteki = CommonUtility.Mid(sYocho, 1, iIdx);
                    // The multiplier scales the bar diameter in millimetres. Reassigning the iKei
                    // parameter changes only the local copy. With diameter 25 and "10D" the
                    // product is 250, which becomes MRnd20(0.25).
                    iKei = iKei * CommonUtility.ConvStrToInt(sHaraiteki, 0);
                    dYocho = CommonUtility.MRnd20(iKei / 1000.0m);
                }

            }
            return dYocho;
        }

        #endregion

        #region 梁切筋データ作成

        /// <summary>
        /// 梁切筋データ作成
        /// </summary>
        private void setCalTetsuShukinData()
        {
            // デザインデータより制限を掛けているが、
            // 1出力では1強度指定のみ、多くても上下1筋分の計算のみになっているので割愛
            string sZai;
            // Reused for both bar sets, so each set's diameter replaces the previous one before
            // its layers are processed.
            int iKei;

            // A null or non-positive diameter skips the whole first bar set, so none of its layers
            // are processed.
            if ((L.SHUKIN_1_KEI ?? 0) > 0)
            {
                //切筋データ上１・下１のとき
                sZai = L.SHUKIN_1_ZAI_CD;
                iKei = L.SHUKIN_1_KEI ?? 0;

                //上
                sCal2.sConKyodoCd = (L.HALF_PC_CON_KYODO_CD ?? L.CON_KYODO_CD);
                // Each layer array is read at indexes 0 to 4 and must therefore hold at least five
                // entries. A layer is processed when any of its five counts is positive, and all
                // five are passed on unchanged.
                if (iS1U1[0] > 0
                    || iS1U1[1] > 0
                    || iS1U1[2] > 0
                    || iS1U1[3] > 0
                    || iS1U1[4] > 0)
                {
                    //上１の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上1段, iS1U1[0], iS1U1[1], iS1U1[2], iS1U1[3], iS1U1[4]);
                }
                // Second upper layer of bar set 1, run under the same strength code as the first.
                if (iS1U2[0] > 0
                    || iS1U2[1] > 0
                    || iS1U2[2] > 0
                    || iS1U2[3] > 0
                    || iS1U2[4] > 0)
                {
                    //上２の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上2段, iS1U2[0], iS1U2[1], iS1U2[2], iS1U2[3], iS1U2[4]);
                }
                // Third upper layer of bar set 1, the last call made before the strength code is
                // switched.
                if (iS1U3[0] > 0
                    || iS1U3[1] > 0
                    || iS1U3[2] > 0
                    || iS1U3[3] > 0
                    || iS1U3[4] > 0)
                {
                    //上３の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上3段, iS1U3[0], iS1U3[1], iS1U3[2], iS1U3[3], iS1U3[4]);
                }
                //下
                sCal2.sConKyodoCd = L.CON_KYODO_CD;
                // Lower layers run from the third layer up to the first, the reverse of the upper
                // order.
                if (iS1S3[0] > 0
                    || iS1S3[1] > 0
                    || iS1S3[2] > 0
                    || iS1S3[3] > 0
                    || iS1S3[4] > 0)
                {
                    //下３の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下3段, iS1S3[0], iS1S3[1], iS1S3[2], iS1S3[3], iS1S3[4]);
                }
                if (iS1S2[0] > 0
                    || iS1S2[1] > 0
                    || iS1S2[2] > 0
                    || iS1S2[3] > 0
                    || iS1S2[4] > 0)
                {
                    //下２の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下2段, iS1S2[0], iS1S2[1], iS1S2[2], iS1S2[3], iS1S2[4]);
                }
                if (iS1S1[0] > 0
                    || iS1S1[1] > 0
                    || iS1S1[2] > 0
                    || iS1S1[3] > 0
                    || iS1S1[4] > 0)
                {
                    //下１の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下1段, iS1S1[0], iS1S1[1], iS1S1[2], iS1S1[3], iS1S1[4]);
                }

            }
            // The second bar set repeats the same sequence with its own material, diameter and iS2
            // arrays. It runs after set 1, so the strength code is set again here.
            if ((L.SHUKIN_2_KEI ?? 0) > 0)
            {
                //切筋データ上１・下１のとき
                sZai = L.SHUKIN_2_ZAI_CD;
                iKei = L.SHUKIN_2_KEI ?? 0;

                //上
                sCal2.sConKyodoCd = (L.HALF_PC_CON_KYODO_CD ?? L.CON_KYODO_CD);
                if (iS2U1[0] > 0
                    || iS2U1[1] > 0
                    || iS2U1[2] > 0
                    || iS2U1[3] > 0
                    || iS2U1[4] > 0)
                {
                    //上１の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上1段, iS2U1[0], iS2U1[1], iS2U1[2], iS2U1[3], iS2U1[4]);
                }
                if (iS2U2[0] > 0
                    || iS2U2[1] > 0
                    || iS2U2[2] > 0
                    || iS2U2[3] > 0
                    || iS2U2[4] > 0)
                {
                    //上２の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上2段, iS2U2[0], iS2U2[1], iS2U2[2], iS2U2[3], iS2U2[4]);
                }
                if (iS2U3[0] > 0
                    || iS2U3[1] > 0
                    || iS2U3[2] > 0
                    || iS2U3[3] > 0
                    || iS2U3[4] > 0)
                {
                    //上３の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.上3段, iS2U3[0], iS2U3[1], iS2U3[2], iS2U3[3], iS2U3[4]);
                }

                //下
                sCal2.sConKyodoCd = L.CON_KYODO_CD;
                if (iS2S3[0] > 0
                    || iS2S3[1] > 0
                    || iS2S3[2] > 0
                    || iS2S3[3] > 0
                    || iS2S3[4] > 0)
                {
                    //下３の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下3段, iS2S3[0], iS2S3[1], iS2S3[2], iS2S3[3], iS2S3[4]);
                }
                if (iS2S2[0] > 0
                    || iS2S2[1] > 0
                    || iS2S2[2] > 0
                    || iS2S2[3] > 0
                    || iS2S2[4] > 0)
                {
                    //下２の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下2段, iS2S2[0], iS2S2[1], iS2S2[2], iS2S2[3], iS2S2[4]);
                }
                // First lower layer of bar set 2. It is the final call, and after it the method
                // returns with no result of its own.
                if (iS2S1[0] > 0
                    || iS2S1[1] > 0
                    || iS2S1[2] > 0
                    || iS2S1[3] > 0
                    || iS2S1[4] > 0)
                {
                    //下１の場合
                    setCalTetsuShukinTypeProc(sZai, iKei, eDAN_KBN.下1段, iS2S1[0], iS2S1[1], iS2S1[2], iS2S1[3], iS2S1[4]);
                }
            }
        }
        #endregion

    }
}
