/*
 * Builds the earthwork pick-up row lists (UdtDokojiHiroi), kept per RCjigyo key in two
 * dictionaries: dicDokojiHiroi_TMP for intermediate lists and dicDokojiHiroi for final lists. Each
 * builder concatenates several source lists and appends a total row. numberingHiroiList shifts
 * HYOJI_JUN and the TOTAL_SHIJI_S/E range of each later list by the number of rows already
 * gathered, so the joined display order continues without overlap. The beam builder depends on
 * inputGL_Hari and inputGL_DeleteHari having filled dicDokojiHiroi_TMP. SortDokojihiroi reads only
 * dicDokojiHiroi, so the foundation excavation lists reach its result only if their builders ran
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{

    public partial class P070_DokojiFusezuTorikomi
    {
        /// <summary>
        /// 梁データを土工データとして取り込む（GLコン）
        /// </summary>
        private int inputGLCon_Hari(DOKOJI_BUI prmBui)
        {
            // Collects the output rows, then the deletion rows, then an optional total row; the
            // finished list replaces the dicDokojiHiroi_TMP entry under dokojiJigyo_dokoji.
            List<UdtDokojiHiroi> dokoji_list_total = new List<UdtDokojiHiroi>();
            int retKey = 0;
            RCjigyo dokojiJigyo;
            RCjigyo dokojiJigyo_sakuzyo;
            RCjigyo dokojiJigyo_dokoji;

            // FG selects the three 基礎大梁 keys; every other DOKOJI_BUI value selects the 基礎小梁 keys.
            if (prmBui == DOKOJI_BUI.FG)
            {
                dokojiJigyo = RCjigyo.GLコン基礎大梁_出力;
                dokojiJigyo_sakuzyo = RCjigyo.GLコン基礎大梁_削除;
                dokojiJigyo_dokoji = RCjigyo.GLコン基礎大梁;
            }
            else
            {
                dokojiJigyo = RCjigyo.GLコン基礎小梁_出力;
                dokojiJigyo_sakuzyo = RCjigyo.GLコン基礎小梁_削除;
                dokojiJigyo_dokoji = RCjigyo.GLコン基礎小梁;
            }

            int ret = 0;

            #region 土工概算拾い出し
            //土工概算拾い出し（梁）
            ret = inputGL_Hari(prmBui);
            // The output rows are read from dicDokojiHiroi_TMP only when inputGL_Hari returns
            // nonzero; a zero return leaves them out of the total list.
            if (ret != 0)
            {
                foreach (UdtDokojiHiroi dH_Each in dicDokojiHiroi_TMP[dokojiJigyo])
                {
                    dokoji_list_total.Add(dH_Each);
                }
            }
            #endregion

            #region 土工概算削除
            //土工概算削除（梁）
            ret = inputGL_DeleteHari(prmBui);
            // Deletion rows are taken only when inputGL_DeleteHari returns nonzero.
            if (ret != 0)
            {
                //台帳概念ではないので要素を入れ替える
                if (dicDokojiHiroi_TMP.ContainsKey(dokojiJigyo) == true
                    && dicDokojiHiroi_TMP[dokojiJigyo].Count() > 0)
                {
                    // Shifts the deletion rows by the output row count so they follow the output
                    // rows, and writes the shifted list back into dicDokojiHiroi_TMP. Example: 4
                    // output rows turn a deletion row with HYOJI_JUN 1 and range 1..3 into
                    // HYOJI_JUN 5 and range 5..7. With no output rows the deletion rows keep their
                    // numbers.
                    dicDokojiHiroi_TMP[dokojiJigyo_sakuzyo] = numberingHiroiList(dicDokojiHiroi_TMP[dokojiJigyo_sakuzyo], dicDokojiHiroi_TMP[dokojiJigyo].Count());
                }

                foreach (UdtDokojiHiroi dH_Each in dicDokojiHiroi_TMP[dokojiJigyo_sakuzyo])
                {
                    dokoji_list_total.Add(dH_Each);
                }

            }
            #endregion

            #region 計
            // The total row is added only when at least one row was gathered. Its HYOJI_JUN and
            // TOTAL_SHIJI_E equal the row count before it is added, and the range always starts at
            // 2. Example: 6 rows give HYOJI_JUN 6 and range 2..6. FG uses stEQUAL_GC, other parts
            // stEQUAL_GD.
            if (dokoji_list_total.Count() > 0)
            {
                if (prmBui == DOKOJI_BUI.FG)
                {
                    UdtDokojiHiroi data = new UdtDokojiHiroi
                                          {
                                             DOKOJI_KEY = null
                                             , HYOJI_JUN = dokoji_list_total.Count()
                                             , NM = STR_TITLE_TOTAL
                                             , TOTAL_SHIJI_S = 2
                                             , TOTAL_SHIJI_E = dokoji_list_total.Count()
                                             , MEMORY_KIGO = stEQUAL_GC
                                             , TANI_NM = stTANI_RYUBEI
                                             , SHITA_KEISEN_FLG = false
                                           };
                    dokoji_list_total.Add(data);
                }
                else
                {
                    UdtDokojiHiroi data = new UdtDokojiHiroi
                                          {
                                              DOKOJI_KEY = null
                                              , HYOJI_JUN = dokoji_list_total.Count()
                                              , NM = STR_TITLE_TOTAL
                                              , TOTAL_SHIJI_S = 2
                                              , TOTAL_SHIJI_E = dokoji_list_total.Count()
                                              , MEMORY_KIGO = stEQUAL_GD
                                              , TANI_NM = stTANI_RYUBEI
                                              , SHITA_KEISEN_FLG = false
                                          };
                    dokoji_list_total.Add(data);
                }
            }

            // Returns the largest HYOJI_JUN in the finished list, including the total row; an
            // empty list returns 0.
            retKey = getMaxKey(dokoji_list_total);

            //梁を土工データ（GLコン基礎梁）に設定する
            dicDokojiHiroi_TMP[dokojiJigyo_dokoji] = dokoji_list_total;
            #endregion

            return retKey;
        }

        /// <summary>
        /// Shapeをソート
        /// </summary>
        private List<K_RC_COMMON_LIB.DataObject.UserDataType.UdtDokojiHiroi> SortDokojihiroi()
        {
            // Flattens every final list in dicDokojiHiroi into one list whose display numbers
            // continue from group to group.
            List<UdtDokojiHiroi> dokoji_list_total = new List<UdtDokojiHiroi>();

            // Groups are visited in ascending order of their RCjigyo values; keys with no entry
            // are skipped.
            foreach (RCjigyo jigyo in Enum.GetValues(typeof(RCjigyo)))
            {
                if (dicDokojiHiroi.ContainsKey(jigyo) == true)
                {
                    var dicShapeList = CommonUtility.DeepCopy(dicDokojiHiroi[jigyo]);

                    // The offset is the number of rows already collected. Example: after a 3-row
                    // group, the next group's HYOJI_JUN 0 becomes 3 and its range 1..2 becomes
                    // 4..5.
                    var MaxKey = dokoji_list_total.Count();
                    var DokojiHiroiList = numberingHiroiList(dicShapeList, MaxKey);

                    if (DokojiHiroiList != null)
                    {
                        foreach (UdtDokojiHiroi dH_Each in DokojiHiroiList)
                        {
                            dokoji_list_total.Add(dH_Each);
                        }
                    }
                }
            }

            return dokoji_list_total;
        }

        /// <summary>
        /// 拾い出しリストを連番発番する
        /// </summary>
        /// <param name="hiroiList"> 拾い出しリスト</param>
        /// <param name="BaseKey"> ベース番号（指定しなければ0ベースで発番する）</param>
        private List<UdtDokojiHiroi> numberingHiroiList(List<UdtDokojiHiroi> hiroiList, int BaseKey = 0)
        {
            // A null or empty input returns a new empty list, so callers never get null back.
            if (hiroiList == null)
            {
                return new List<UdtDokojiHiroi>();
            }

            if (hiroiList.Count() == 0)
            {
                return new List<UdtDokojiHiroi>();
            }

            // The offsets are applied to the list returned by CommonUtility.DeepCopy, and that
            // list is what is returned.
            var hiroiRetList = CommonUtility.DeepCopy(hiroiList);

            // Adding BaseKey to a null nullable value leaves it null, so rows without a display
            // number or range stay that way.
            foreach (UdtDokojiHiroi udt_dh in hiroiRetList)
            {
                //表示順
                udt_dh.HYOJI_JUN = udt_dh.HYOJI_JUN + BaseKey;
                //総合開始行
                if (udt_dh.TOTAL_SHIJI_S != null)
                {
                    udt_dh.TOTAL_SHIJI_S = udt_dh.TOTAL_SHIJI_S + BaseKey;
                }
                if (udt_dh.TOTAL_SHIJI_E != null)
                {
                    udt_dh.TOTAL_SHIJI_E = udt_dh.TOTAL_SHIJI_E + BaseKey;
                }
            }

            return hiroiRetList;
        }

        /// <summary>
        /// 新規追加する
        /// </summary>
        /// <param name="AddKey"> 追加する表示順</param>
        private void addEmptyRow(ref List<UdtDokojiHiroi> hiroi, int AddKey = -1)
        {
            // Builds a blank row and by default numbers it hiroi.Count(), one past the last
            // position in 0-based numbering.
            const string pvstrNothingString = null;
            UdtDokojiHiroi newData = new UdtDokojiHiroi
            {
                DOKOJI_KEY = null
                , HYOJI_JUN = hiroi.Count()
                , NM = pvstrNothingString
                , CALC_SHIKI = pvstrNothingString
                , TOTAL_SHIJI_S = null
                , TOTAL_SHIJI_E = null
                , MEMORY_KIGO = pvstrNothingString
                , ZOKUSEI = pvstrNothingString
                , CALC_KEKA = null
                , ROW_TOTAL = null
                , TANI_NM = pvstrNothingString
                , BUI_CD = null
                , KAMOKU_CD = pvstrNothingString
                , KAIPAGE_SHIJI = pvstrNothingString
                , SHITA_KEISEN_FLG = false
            };

            // With an AddKey, each row at or after that position moves down one, and the new row
            // takes the freed position. Example: rows 0,1,2 with AddKey 1 become 0,2,3 and the new
            // row is 1. Only HYOJI_JUN is shifted; TOTAL_SHIJI_S and TOTAL_SHIJI_E of existing
            // rows keep their values.
            if (AddKey != -1)
            {
                //追加行以降の順番をズラす
                foreach(UdtDokojiHiroi uh in hiroi.Where(x => x.HYOJI_JUN >= AddKey))
                {
                    uh.HYOJI_JUN = uh.HYOJI_JUN + 1;
                }

                //追加行の表示順を指定する
                newData.HYOJI_JUN = AddKey;
            }

            // The new row is always appended physically at the end; its position is carried only
            // by HYOJI_JUN.
            hiroi.Add(newData);
        }

        /// <summary>
        /// DefaultIfEmpty gives 0 for an empty sequence. Max skips null HYOJI_JUN values, but if
        /// every value is null it yields null and .Value throws InvalidOperationException.
        /// </summary>
        private int getMaxKey(IEnumerable<UdtDokojiHiroi> hiroi)
        {
            return hiroi.Select(x => x.HYOJI_JUN).DefaultIfEmpty(0).Max().Value;
        }
        /// <summary>
        /// Same rules as getMaxKey, taking the smallest HYOJI_JUN instead.
        /// </summary>
        private int getMinKey(IEnumerable<UdtDokojiHiroi> hiroi)
        {
            return hiroi.Select(x => x.HYOJI_JUN).DefaultIfEmpty(0).Min().Value;
        }

        /// <summary>
        /// 階コードからシーケンスを取得
        /// </summary>
        private int getKaiSEQ(string kaiCD)
        {
            // Returns -1 when no KaiKijun row matches kaiCD as either the horizontal or the
            // vertical floor code. Otherwise it returns KAI_SEQ of the first match, and .Value
            // throws if that KAI_SEQ is null.
            int KaiSEQ = -1;

            if (dojReadDokojiFusezuData.KaiKijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Count() != 0)
            {
                KaiSEQ = dojReadDokojiFusezuData.KaiKijun.Where(x => x.SUIHEI_KAI_CD == kaiCD || x.SUICHOKU_KAI_CD == kaiCD).Select(x => x.KAI_SEQ).First().Value;
            }

            return KaiSEQ;
        }

        /// <summary>
        /// 根切り独立基礎連続基礎から根切基礎に移行した項目を作成する
        /// </summary>
        /// <returns></returns>
        private bool createNegiriKiso()
        {
            // Joins the isolated-footing and continuous-footing excavation lists from
            // dicDokojiHiroi_TMP into the final dicDokojiHiroi entry for 根切り基礎, with a total row
            // when allowed.
            bool ret = true;
            List<UdtDokojiHiroi> hiroiList = new List<UdtDokojiHiroi>();
            UdtDokojiOption option;
            // Without DokojiOption the method returns false at once, and the 根切り基礎 entry is not
            // written.
            if (this.dojReadDokojiFusezuData.DokojiOption != null)
            {
                option = this.dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }

            //根切り独立基礎
            if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.根切り独立基礎) == true
    && this.dicDokojiHiroi_TMP[RCjigyo.根切り独立基礎].Count() > 0)
            {
                foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.根切り独立基礎])
                {
                    hiroiList.Add(hiroi);
                }
            }

            //根切連続基礎 出力データ内加算保存
            if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.根切り連続基礎計算) == true
                    && this.dicDokojiHiroi_TMP[RCjigyo.根切り連続基礎計算].Count() > 0)
            {
                //連番振りなおし
                this.dicDokojiHiroi_TMP[RCjigyo.根切り連続基礎計算] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.根切り連続基礎計算], hiroiList.Count());

                // The continuous-footing rows are shifted by the count of isolated-footing rows,
                // and the shifted list replaces the dicDokojiHiroi_TMP entry.
                foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.根切り連続基礎計算])
                {
                    hiroiList.Add(hiroi);
                }
            }

            //基礎の捨てコン厚データがない場合は、計は作成しない
            ret = true;
            // Each key of DicSuteConAtsuCnt is converted through its string form with Enum.Parse,
            // which throws ArgumentException for a string that names no DOKOJI_BUI member. The
            // total row needs at least one key that maps to DOKOJI_BUI.F.
            if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Where(z => (DOKOJI_BUI)Enum.Parse(typeof(DOKOJI_BUI), z.Key.ToString()) == DOKOJI_BUI.F).Count() > 0)
            {
                // A null NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG counts as false.
                if (option.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG ?? false)
                {
                    if (hiroiList.Count() > 0)
                    {
                        // Same layout as the beam total row, with stEQUAL_NA as the memory symbol
                        // and BUI_CD set to DOKOJI_BUI.F.
                        UdtDokojiHiroi data = new UdtDokojiHiroi
                                              {
                                                  DOKOJI_KEY = null
                                                  , HYOJI_JUN = hiroiList.Count()
                                                  , NM = STR_TITLE_TOTAL
                                                  , TOTAL_SHIJI_S = 2
                                                  , TOTAL_SHIJI_E = hiroiList.Count()
                                                  , MEMORY_KIGO = stEQUAL_NA
                                                  , TANI_NM = stTANI_RYUBEI
                                                  , BUI_CD = (int)DOKOJI_BUI.F
                                                  , SHITA_KEISEN_FLG = false
                                                };
                        hiroiList.Add(data);
                        ret = true;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            //根切り基礎に設定する
            this.dicDokojiHiroi[RCjigyo.根切り基礎] = hiroiList;

            // Returns false when the F key is missing or the flag is off, and true otherwise, even
            // when the list is empty and no total row was added. The joined list is stored in
            // either case.
            return ret;
        }

        /// <summary>
        /// 埋戻し根切り独立基礎連続基礎から埋戻し根切基礎に移行した項目を作成する
        /// </summary>
        /// <returns></returns>
        private bool createUmemodoshiNegiriKiso()
        {
            // Follows createNegiriKiso step for step, but uses the backfill (埋戻し) keys, stEQUAL_UK
            // for the total row and 埋戻し根切り基礎 as the target entry.
            bool ret = true;
            List<UdtDokojiHiroi> hiroiList = new List<UdtDokojiHiroi>();
            UdtDokojiOption option;
            if (this.dojReadDokojiFusezuData.DokojiOption != null)
            {
                option = this.dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }

            //埋戻し根切り独立基礎
            if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.埋戻し根切り独立基礎) == true
    && this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り独立基礎].Count() > 0)
            {
                foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り独立基礎])
                {
                    hiroiList.Add(hiroi);
                }
            }

            //埋戻し根切連続基礎
            if (this.dicDokojiHiroi_TMP.ContainsKey(RCjigyo.埋戻し根切り連続基礎計算) == true
                    && this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り連続基礎計算].Count() > 0)
            {
                //連番振りなおし
                this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り連続基礎計算] = numberingHiroiList(this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り連続基礎計算], hiroiList.Count());

                foreach (UdtDokojiHiroi hiroi in this.dicDokojiHiroi_TMP[RCjigyo.埋戻し根切り連続基礎計算])
                {
                    hiroiList.Add(hiroi);
                }
            }

            //基礎の捨てコン厚データがない場合は、計は作成しない
            ret = true;
            // The same Enum.Parse conversion of DicSuteConAtsuCnt keys applies here, including the
            // ArgumentException for unmatched names.
            if (this.dojReadDokojiFusezuXMLData.DicSuteConAtsuCnt.Where(z => (DOKOJI_BUI)Enum.Parse(typeof(DOKOJI_BUI), z.Key.ToString()) == DOKOJI_BUI.F).Count() > 0)
            {
                if (option.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG ?? false)
                {
                    if (hiroiList.Count() > 0)
                    {
                        UdtDokojiHiroi data = new UdtDokojiHiroi
                                              {
                                                  DOKOJI_KEY = null
                                                  , HYOJI_JUN = hiroiList.Count()
                                                  , NM = STR_TITLE_TOTAL
                                                  , TOTAL_SHIJI_S = 2
                                                  , TOTAL_SHIJI_E = hiroiList.Count()
                                                  , MEMORY_KIGO = stEQUAL_UK
                                                  , TANI_NM = stTANI_RYUBEI
                                                  , BUI_CD = (int)DOKOJI_BUI.F
                                                  , SHITA_KEISEN_FLG = false
                                                };
                        hiroiList.Add(data);
                        ret = true;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            //埋戻し根切基礎に設定する
            this.dicDokojiHiroi[RCjigyo.埋戻し根切り基礎] = hiroiList;

            // The return value has the same meaning as in createNegiriKiso.
            return ret;
        }
    }
}
