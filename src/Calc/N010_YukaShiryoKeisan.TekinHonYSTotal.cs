/*
 * Computes per-piece bar counts for the drawing material calculation and adds quantities into
 * totals keyed by material and size. getCalShukinTekinHon2 maps a calculation type number to a
 * case method. Each case method reads pitches, the width dW_X and the factor dW_F from the work
 * record's uWS.uTetsuInfo, then truncates its decimal result to int. createTblYSMain drives the
 * run: it resets sCal from the tsusoku coefficients, walks the drawing rows whose KIGO is not "**"
 * in SEQ order, and selects index rows by part code, symbol and process range. createWorkTable
 * folds those index rows into work records, and each record is then computed, optionally passed to
 * setYSTekinMain, and written out by setYSKeisanRrecord.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
#endregion

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 图面使用材料计算
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        #region 计算单支件数

        /// <summary>
        /// 计算单支件数
        /// </summary>
        /// <param name="sZai">计算的材料</param>
        /// <param name="iKei">计算的规格</param>
        /// <param name="recYLall">所有的计算材料列表</param>
        /// <returns>计算结果</returns>
        private int getCalShukinTekinHonCase27(string sZai, int iKei, ref _typYLall recYLall)
        {
            // dNum1 holds the pitch-based part and dNum2 the part from dBSP; they are summed at
            // the end, and each stays 0 when its conditions are not met.
            decimal dNum1 = 0; //1件的定重
            decimal dNum2 = 0; //挤支的定重
            bool bDanIN1;
            bool bDanIN2;

            var recCalTetsuInfo = recYLall.uWS.uTetsuInfo;
            var tanchoflg = recYLall.uWS.iTanChoFlg;
            // The pitch part is computed only when E_HANI_FLG is false and the pitch for the side
            // given by BUI_CD is positive: the lower pitch for BUI_CD 9, the upper pitch for
            // BUI_CD 2. The positive check also keeps the divisions below from dividing by zero,
            // and a tanchoflg other than 1 or 2 leaves dNum1 at 0.
            if (recYLall.uYLI.E_HANI_FLG == false
                && ((recYLall.uWS.uShitaChuretsu.dPitm > 0 && recYLall.uYLI.BUI_CD == 9)
                    || (recYLall.uWS.uUeChuretsu.dPitm > 0 && recYLall.uYLI.BUI_CD == 2)))
            {
                //单片梁
                if (tanchoflg == 1)
                {
                    // Inside this branch BUI_CD can only be 9 or 2, so the else branch below is
                    // the upper side for BUI_CD 2; tanchoflg 1 reads the TANPEN slot fields.
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        //下部挤支
                        bDanIN1 = sZai == recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_1
                                  && iKei == recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1;
                        // The requested material and size may match slot 1, slot 2 or both; a
                        // match on either gives the same count, and the flags below record which
                        // slots matched.
                        bDanIN2 = sZai == recYLall.uYLI.TANPEN_SHITA_CHURETSU_ZAI_CD_2
                                  && iKei == recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2;
                        if (bDanIN1 || bDanIN2)
                        {
                            // When both slots have a size, the pitch is doubled so the count is
                            // split between them. Example with dW_X 1000, pitch 200, dW_F 1: both
                            // slots give 1000/400 = 2.5, which M_Round mode 1 (marked as round
                            // half up in Case33_4) makes 3, times 2 = 6; a single slot gives
                            // 1000/200 = 5, times 2 = 10.
                            if (recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_1 > 0 &&
                                recYLall.uYLI.TANPEN_SHITA_CHURETSU_KEI_2 > 0)
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / (recYLall.uWS.uShitaChuretsu.dPitm * 2), 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }
                            else
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / recYLall.uWS.uShitaChuretsu.dPitm, 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }

                            // The flags are written through the ref parameter, so the caller's
                            // record keeps a mark of which lower-side slot matched; this method
                            // only sets them to 1 and never clears them.
                            if (bDanIN1)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_SBS1 = 1;
                            }
                            if (bDanIN2)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_SBS2 = 1;
                            }
                        }
                        else
                        {
                            // A material and size matching neither slot adds no pitch part, though
                            // the dBSP part below can still apply.
                            dNum1 = 0;
                        }
                    }
                    else
                    {
                        //上部挤支
                        bDanIN1 = sZai == recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_1
                                  && iKei == recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1;
                        bDanIN2 = sZai == recYLall.uYLI.TANPEN_UWA_CHURETSU_ZAI_CD_2
                                  && iKei == recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2;
                        if (bDanIN1 || bDanIN2)
                        {
                            // The upper side follows the same rule, using the upper pitch and the
                            // TANPEN_UWA slot sizes.
                            if (recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_1 > 0 &&
                                recYLall.uYLI.TANPEN_UWA_CHURETSU_KEI_2 > 0)
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / (recYLall.uWS.uUeChuretsu.dPitm * 2), 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }
                            else
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / recYLall.uWS.uUeChuretsu.dPitm, 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }

                            // Upper-side matches set iC_STS1 and iC_STS2 instead of the lower-side
                            // flags.
                            if (bDanIN1)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_STS1 = 1;
                            }
                            if (bDanIN2)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_STS2 = 1;
                            }
                        }
                        else
                        {
                            dNum1 = 0;
                        }
                    }
                }
                else if (tanchoflg == 2) //长片梁
                {
                    // The long-side branch repeats the short-side rules with the CHOHEN slot
                    // fields and sets the iC_L* flags instead of the iC_S* ones.
                    if (recYLall.uYLI.BUI_CD == 9)
                    {
                        //下部挤支
                        bDanIN1 = sZai == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_1
                                  && iKei == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1;
                        bDanIN2 = sZai == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_ZAI_CD_2
                                  && iKei == recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2;
                        if (bDanIN1 || bDanIN2)
                        {
                            if (recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_1 > 0 &&
                                recYLall.uYLI.CHOHEN_SHITA_CHURETSU_KEI_2 > 0)
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / (recYLall.uWS.uShitaChuretsu.dPitm * 2), 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }
                            else
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / recYLall.uWS.uShitaChuretsu.dPitm, 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }

                            if (bDanIN1)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_LBS1 = 1;
                            }
                            if (bDanIN2)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_LBS2 = 1;
                            }
                        }
                        else
                        {
                            dNum1 = 0;
                        }
                    }
                    else
                    {
                        //上部挤支
                        bDanIN1 = sZai == recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_1
                                  && iKei == recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1;
                        bDanIN2 = sZai == recYLall.uYLI.CHOHEN_UWA_CHURETSU_ZAI_CD_2
                                  && iKei == recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2;
                        if (bDanIN1 || bDanIN2)
                        {
                            if (recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_1 > 0 &&
                                recYLall.uYLI.CHOHEN_UWA_CHURETSU_KEI_2 > 0)
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / (recYLall.uWS.uUeChuretsu.dPitm * 2), 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }
                            else
                            {
                                dNum1 = CommonUtility.M_Round(recCalTetsuInfo.dW_X / recYLall.uWS.uUeChuretsu.dPitm, 0, 1);
                                dNum1 = dNum1 * 2 * recCalTetsuInfo.dW_F;
                            }

                            if (bDanIN1)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_LTS1 = 1;
                            }
                            if (bDanIN2)
                            {
                                //表示材料和规格相同
                                recYLall.uWS.uCr.iC_LTS2 = 1;
                            }
                        }
                        else
                        {
                            dNum1 = 0;
                        }
                    }
                }
            }

            //拼板栓孔数据处理
            if (recCalTetsuInfo.dBSP > 0) //7.9-1
            {
                //单片梁
                if (recYLall.uYLI.BUI_CD == 9)
                {
                    // The dBSP part does not depend on E_HANI_FLG, tanchoflg or the material
                    // match. For BUI_CD 9 or 2 it is calWWDiv(dBSP) plus one, times dW_F; any
                    // other part code adds nothing.
                    dNum2 = recCalTetsuInfo.calWWDiv(recCalTetsuInfo.dBSP);
                    dNum2 = dNum2 + 1;
                    dNum2 = dNum2 * recCalTetsuInfo.dW_F;
                }
                //长片梁
                else if (recYLall.uYLI.BUI_CD == 2)
                {
                    dNum2 = recCalTetsuInfo.calWWDiv(recCalTetsuInfo.dBSP);
                    dNum2 = dNum2 + 1;
                    dNum2 = dNum2 * recCalTetsuInfo.dW_F;
                }
            }

            int iRetVal;
            // The cast truncates toward zero after summing, so a sum of 6.5 returns 6.
            iRetVal = (int)(dNum1 + dNum2);
            return iRetVal;
        }
        #endregion

        #region 计算单支件数

        /// <summary>
        /// 计算单支件数1
        /// </summary>
        /// <param name="recYLall">所有的计算材料列表</param>
        /// <returns>计算结果</returns>
        private int getCalShukinTekinHonCase28(_typYLall recYLall)
        {
            // The count is calWWDiv of dBEP times dW_F, truncated to int; unlike Case27 there is
            // no +1 and no material or size check.
            var recTetsuInfo = recYLall.uWS.uTetsuInfo;
            decimal metsuziP = recTetsuInfo.calWWDiv(recTetsuInfo.dBEP);
            decimal dNum = 0;
            dNum = metsuziP * recTetsuInfo.dW_F;
            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }
        #endregion

        #region 计算单支件数
        /// <summary>
        /// 计算单支件数
        /// </summary>
        /// <param name="recYLall">所有的计算材料列表</param>
        /// <returns>计算结果</returns>
        private int getCalShukinTekinHonCase29(_typYLall recYLall)
        {
            var recTetsuInfo = recYLall.uWS.uTetsuInfo;
            // Same rule as Case28, but the division uses dBCP.
            decimal metsuziP = recTetsuInfo.calWWDiv(recTetsuInfo.dBCP);
            decimal dNum = 0;
            dNum = metsuziP * recTetsuInfo.dW_F;
            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }
        #endregion

        #region 计算单支件数
        /// <summary>
        /// 计算单支件数
        /// </summary>
        /// <param name="recYLall">所有的计算材料列表</param>
        /// <returns>计算结果</returns>
        private int getCalShukinTekinHonCase30(_typYLall recYLall)
        {
            var recTetsuInfo = recYLall.uWS.uTetsuInfo;
            // A fixed count of two per unit of dW_F, with no pitch involved; dW_F 3 gives 6.
            decimal dNum = 2 * recTetsuInfo.dW_F;
            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }

        #endregion

        #region 计算单支件数 A
        // <summary>
        // 计算单支件数
        // </summary>
        // <param name="recYLall">所有的计算材料列表</param>
        // <returns>计算结果</returns>
        private int getCalShukinTekinHonCase31(_typYLall recYLall)
        {
            decimal dNum = 0;
            // The result is the dTEP term when dTEP is nonzero, plus the dBENDP term when dBENDP
            // is nonzero and SWE_KBN is exactly "E". A zero pitch is never passed to calWWDiv, and
            // for any SWE_KBN other than "E" the dBENDP term is dropped even when dBENDP is set.
            if (recYLall.uWS.uTetsuInfo.dBENDP == 0)
            {
                if (recYLall.uWS.uTetsuInfo.dTEP == 0)
                {
                    dNum = 0;
                }
                else
                {
                    dNum = recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dTEP) * recYLall.uWS.uTetsuInfo.dW_F;
                }
            }
            else if (recYLall.uWS.uTetsuInfo.dTEP == 0)
            {
                if (recYLall.uYLI.SWE_KBN == "E")
                {
                    dNum = recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dBENDP) *
                           recYLall.uWS.uTetsuInfo.dW_F;
                }
                else
                {
                    dNum = 0;
                }
            }
            else if (recYLall.uYLI.SWE_KBN == "E")
            {
                // The two terms are added as decimals and truncated only once, at the final cast,
                // so their fractions can combine into a whole piece.
                dNum = recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dBENDP) * recYLall.uWS.uTetsuInfo.dW_F;
                dNum += recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dTEP) * recYLall.uWS.uTetsuInfo.dW_F;
            }
            else
            {
                dNum = recYLall.uWS.uTetsuInfo.calWWDiv(recYLall.uWS.uTetsuInfo.dTEP) * recYLall.uWS.uTetsuInfo.dW_F;
            }

            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }
        #endregion

        #region 计算单支件数 B

        // <summary>
        // 计算单支件数
        // </summary>
        // <param name="recYLall">所有的计算材料列表</param>
        // <returns>计算结果</returns>
        private int getCalShukinTekinHonCase32(_typYLall recYLall)
        {
            decimal dNum = 0;
            var tetsu = recYLall.uWS.uTetsuInfo;
            // Here a nonzero dBENDP is always counted, and dBCP is added to it only for SWE_KBN
            // "E"; for any other SWE_KBN, dBCP is ignored once dBENDP is nonzero. With dBENDP 0,
            // only dBCP counts, whatever SWE_KBN is.
            if (tetsu.dBENDP == 0)
            {
                if (tetsu.dBCP == 0)
                {
                    dNum = 0;
                }
                else
                {
                    dNum = tetsu.calWWDiv(tetsu.dBCP) * tetsu.dW_F;
                }
            }
            else if (recYLall.uYLI.SWE_KBN == "E")
            {
                if (tetsu.dBCP == 0)
                {
                    dNum = tetsu.calWWDiv(tetsu.dBENDP) * tetsu.dW_F;
                }
                else
                {
                    dNum = tetsu.calWWDiv(tetsu.dBCP) * tetsu.dW_F;
                    dNum += tetsu.calWWDiv(tetsu.dBENDP) * tetsu.dW_F;
                }
            }
            else
            {
                dNum = tetsu.calWWDiv(tetsu.dBENDP) * tetsu.dW_F;
            }

            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }
        #endregion

        #region 计算单支件数 9:板类梁 2：长片梁
        // <summary>
        // 计算单支件数
        // </summary>
        // <param name="recYLall">所有的计算材料列表</param>
        // <returns>计算结果</returns>
        private int getCalShukinTekinHonCase33_4(_typYLall recYLall)
        {
            // Types 33 and 34 both use this rule. Example: dW_X 900, dCYUPIT 300, dW_F 2 gives
            // round(3) times 2 times 2 = 12.
            var recTetsuInfo = recYLall.uWS.uTetsuInfo;
            // A zero dCYUPIT gives a count of 0.
            decimal dNum = recTetsuInfo.dCYUPIT == 0 ? 0 : CommonUtility.M_Round(recTetsuInfo.dW_X / recTetsuInfo.dCYUPIT, 0, 1/*四捨五入*/)
                           * 2 * recTetsuInfo.dW_F;
            int iRetVal;
            iRetVal = (int)dNum;
            return iRetVal;
        }
        #endregion

        #region 计算单支件数
        /// <summary>
        /// 计算单支件数
        /// </summary>
        /// <param name="iHonType">计算方法区分</param>
        /// <param name="sZai">材料</param>
        /// <param name="iiKei">规格</param>
        /// <param name="recYLall">所有的计算材料列表</param>
        /// <returns>计算结果</returns>
        private int getCalShukinTekinHon2(int iHonType, string sZai, int? iiKei, ref _typYLall recYLall)
        {
            // A type number with no case, such as anything below 23 or above 34, returns 0.
            int iReturn = 0;
            // A null size becomes 0, and Case27 compares this value against the slot sizes.
            int iKei = iiKei ?? 0;
            switch (iHonType)
            {
                // Only types 23 and 27 receive the material, the size and the record by ref, so
                // only they can change the caller's record.
                case 23:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase23(sZai, iKei, ref recYLall);
                    break;
                case 24:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase24(recYLall);
                    break;
                case 25:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase25(recYLall);
                    break;
                case 26:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase26(recYLall);
                    break;
                case 27:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase27(sZai, iKei, ref recYLall);
                    break;
                case 28:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase28(recYLall);
                    break;
                case 29:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase29(recYLall);
                    break;
                case 30:
                    //计算单支件数
                    iReturn = getCalShukinTekinHonCase30(recYLall);
                    break;
                case 31:
                    iReturn = getCalShukinTekinHonCase31(recYLall);
                    break;
                case 32:
                    iReturn = getCalShukinTekinHonCase32(recYLall);
                    break;
                // Types 33 and 34 share one calculation.
                case 33:
                    iReturn = getCalShukinTekinHonCase33_4(recYLall);
                    break;
                case 34:
                    iReturn = getCalShukinTekinHonCase33_4(recYLall);
                    break;
            }

            return iReturn;
        }
        #endregion

        #region 统计计算

        /// <summary>
        /// 统计计算
        /// </summary>
        /// <param name="sZai">材料</param>
        /// <param name="iKei">规格</param>
        /// <param name="dTknSryo">个数</param>
        /// <param name="listYST">保存统计结果的列表</param>
        private void setCalYSTotalMain(
            string sZai,
            int iKei,
            decimal dTknSryo,
            ref System.Collections.Generic.List<_typCalYST> listYST)
        {
            //统计结果的列表,统计所有和已经存放的材料和规格
            var ytResult = from yst in listYST where yst.sZai == sZai && yst.iKei == iKei select yst;
            //如果是相同的材料和规格
            if (ytResult != null && ytResult.Count() > 0)
            {
                // The key is the pair of material code and size. Because of the break, only the
                // first element matching the key is updated.
                int cnt = listYST.Count();
                for (int i = 0; i < cnt; i++)
                {
                    if (listYST[i].sZai == sZai && listYST[i].iKei == iKei)
                    {
                        // The element is copied out, changed and stored back, so the update
                        // reaches the list even when _typCalYST is a value type whose indexer
                        // returns a copy.
                        _typCalYST cal = listYST[i];
                        //加上个数
                        cal.dTotalSuryo += dTknSryo;
                        listYST[i] = cal;
                        break;
                    }
                }
            }
            else
            {
                //如果不同需要将新的材料和规格添加到队列中
                _typCalYST w = default(_typCalYST);
                // A new key starts its total at the given quantity. Example: adding 4 and then 3
                // for the same material and size gives one element with total 7, while a different
                // size adds a second element.
                w.sZai = sZai; //材料
                w.iKei = iKei; //规格
                w.dTotalSuryo = dTknSryo; //个数
                listYST.Add(w); //将新的材料和规格添加到队列中
            }
        }
        #endregion

        #region 统计计算<材料定额表
        /// <summary>
        /// 统计计算
        /// </summary>
        /// <param name="result">图面使用材料</param>
        private void setCalYSTotal(UdtYukaShiryoTekinMeisai result)
        {
            // A null size or total is taken as 0, so a row with no quantity still creates its key,
            // with a total of 0.
            setCalYSTotalMain(result.ZAI_CD, result.TEKIN_KEI ?? 0, result.TEKIN_TOTAL_SURYO ?? 0, ref lstYST);
        }
        #endregion

        #region 统计计算<使用列表
        /// <summary>
        /// 统计计算
        /// </summary>
        /// <param name="recYSTm">图面使用材料</param>
        private void setCalYSTotal2(UdtYukaShiryoTekinMeisai recYSTm)
        {
            // Same as setCalYSTotal, but accumulates into lstYST2 so the two totals stay apart.
            setCalYSTotalMain(recYSTm.ZAI_CD, recYSTm.TEKIN_KEI ?? 0, recYSTm.TEKIN_TOTAL_SURYO ?? 0, ref lstYST2);
        }
        #endregion

        #region 初始化变量


        /// <summary>
        /// 初始化变量
        /// </summary>
        private void setInitCal()
        {
            // sCal is replaced with a fresh instance before the four coefficients are loaded from
            // tsusoku; a null coefficient becomes 0.
            sCal = new _typCal();
            sCal.itskKeiS = this.tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0;
            sCal.dtskTekinKeiS = this.tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;
            sCal.itskKeiD = this.tsusoku.TEKIN_TGT_CONF_KEISU_3 ?? 0;
            sCal.dtskTekinKeiD = this.tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;
        }
        #endregion

        #region 创建图面使用材料明细临时表

        /// <summary>
        /// 创建图面使用材料明细临时表
        /// </summary>
        private void createTblYSMain()
        {
            //初始化变量
            setInitCal();
            //初始化数据
            setInitSobanHanchiInfo();
            // With an empty index nothing is built, but sCal and the setInitSobanHanchiInfo data
            // have already been reset.
            if (ieYkLstIdx.Count() <= 0)
            {
                return;
            }

            //声明变量
            int ibuiCode; //部件代码
            int iKaiSeq1; //最大影响件<开始工序顺序>
            int iKaiSeq2; //最大影响件<终了工序顺序>
            //Linq.Where>简单所有图面
            var lstYI = this.ieYkLst.Where(yi => yi.KIGO.IsNullSpace() != "**").OrderBy(yi => yi.SEQ).ToList();


            //在LstYI中逐个检索
            foreach (var yl in lstYI)
            {
                // A null BUI_MOJI first becomes empty, and one that IsNullSpace turns into an
                // empty string defaults to "S". The value is written back to the row itself before
                // it is mapped to a part code.
                yl.BUI_MOJI = yl.BUI_MOJI ?? "";
                if (yl.BUI_MOJI.IsNullSpace() == "")
                {
                    yl.BUI_MOJI = "S";
                }
                //取得部件代码
                ibuiCode = this.GetBuicharToCode(yl.BUI_MOJI);

                //取得最大影响件<开始工序顺序>
                iKaiSeq1 = this.getKaiCdToKaiSeq(yl.KAI_CD_S);
                //取得最大影响件<终了工序顺序>
                //工序终了工序为空时，始于工序顺序
                if (yl.KAI_CD_E.IsNullSpace() == "")
                {
                    // With no end process, the range covers only the start process's sequence. The
                    // index filter treats the range as inclusive at both ends, so an end sequence
                    // below the start matches no rows and yields no work records.
                    iKaiSeq2 = iKaiSeq1;
                }
                else
                {
                    iKaiSeq2 = this.getKaiCdToKaiSeq(yl.KAI_CD_E);
                }

                //变量
                //根据部件代码，符号，工序开始~工序终了来从图面索引中检索。
                var lstYLIdxWk = ieYkLstIdx.OrderBy(yidx => yidx.BUI_CD)
                    .ThenBy(yidx => yidx.KIGO)
                    .ThenBy(yidx => yidx.KAI_SEQ).Where(yidx =>
                        yidx.BUI_CD == ibuiCode
                        && yidx.KIGO == yl.KIGO
                        && iKaiSeq1 <= yidx.KAI_SEQ
                        && yidx.KAI_SEQ <= iKaiSeq2);

                //变量
                List<_typYLall> lstWork = new List<_typYLall>();

                //创建计算用工作表
                createWorkTable(lstYLIdxWk.ToList(), ref lstWork);

                //在lstWork中逐个检索
                for (int i = 0; i < lstWork.Count(); i++)
                {
                    // For each record, createTblYSKeisan runs first, setYSTekinMain then sees its
                    // changes through wk, and setYSKeisanRrecord receives wk after both steps.
                    _typYLall wk = lstWork[i];
                    createTblYSKeisan(ref wk); //汇总结果
                    // setYSTekinMain runs only when TEKIN_KEISOKU_FLG is true and the record's
                    // SWE_KBN is not "X"; every record is still written out.
                    if (bukenGaiyo.TEKIN_KEISOKU_FLG == true && wk.uYLI.SWE_KBN != "X")
                    {
                        //如果是<分离件>则不计算
                        setYSTekinMain(ref wk);
                    }

                    setYSKeisanRrecord(wk); //往表里插汇总的数据
                }
            }
        }
        #endregion

        #region 创建计算用工作表
        /// <summary>
        /// 创建计算用工作表
        /// </summary>
        /// <param name="lstYI">图面索引列表</param>
        /// <param name="lstYall">所有的图面表信息</param>
        private void createWorkTable(List<UdtYukaListIndex> lstYI, ref List<_typYLall> lstYall)
        {
            //变量
            string sPCon = "^";
            // sPCon starts at "^" so that the first row opens a new record, as long as its
            // CON_KYODO_CD differs from that value.
            _typYLall ylInit = new _typYLall();
            // The output list is cleared first, so it holds only the records built in this call.
            lstYall.Clear();
            for (int i = 0; i < lstYI.Count; i++)
            {
                //如果上一个图面和现在的图面不一样，往新的lstYI里加入新图面
                if (sPCon != lstYI[i].CON_KYODO_CD)
                {
                    // Consecutive rows with the same CON_KYODO_CD form one record: uYLI and
                    // iKaiSeq1 come from the first row of the run, and iKaiSeq2 from the last.
                    // Example: codes A (seq 1), A (seq 2), B (seq 3) give A with 1 to 2 and B with
                    // 3 to 3; a code that appears again after another code starts a separate
                    // record.
                    ylInit = new _typYLall();
                    ylInit.uYLI = this.setInitialYkListIndex(lstYI[i]);
                    ylInit.iKaiSeq1 = lstYI[i].KAI_SEQ ?? 0;
                    sPCon = lstYI[i].CON_KYODO_CD;
                }

                // This is set on every row, so it ends at the last row's sequence for the run; a
                // null KAI_SEQ counts as 0.
                ylInit.iKaiSeq2 = lstYI[i].KAI_SEQ ?? 0;
                // A record is added when its run ends, either at the last row or when the next
                // row's code differs; an empty input adds nothing.
                if (i + 1 >= lstYI.Count())
                {
                    lstYall.Add(ylInit);
                    break;
                }
                else if (sPCon != lstYI[i + 1].CON_KYODO_CD)
                {
                    lstYall.Add(ylInit);
                }
            }
        }
        #endregion
    }
}
