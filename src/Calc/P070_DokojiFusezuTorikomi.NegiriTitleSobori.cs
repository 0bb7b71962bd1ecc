/*
 * Builds the earthwork (根切り) title and overall-excavation (総掘) row lists and registers them in
 * dicDokojiHiroi under their RCjigyo keys. createNegiriTitle always registers the title list. When
 * chkGLUmemodoshi accepts the option, it also registers a second title list for the fill (盛土)
 * side. createNegiriSobori reads the calculated rows in listXMLSohoriOutput[kutaiId] for the
 * current block. It turns each qualifying row into a volume formula row and can append a total
 * row, again with a parallel fill-side list when the option enables it. Both methods use
 * Dictionary.Add, so each can run only once per dictionary state; a second call throws on the
 * duplicate key.
 */
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_CAD_CLIENT_LIB.CCalculation;

namespace K_RC_SERVER.Calc
{
    public partial class P070_DokojiFusezuTorikomi : KRcServiceBase
    {
        #region Private method
        /// <summary>
        ///  「根切り」のタイトルの作成及び配置リストの作成
        /// </summary>
        /// <returns></returns>
        private bool createNegiriTitle()
        {
            //根切りタイトルのリストを定義、作成　[I,O,M(0/○)]
            List<UdtDokojiHiroi> lstNegiriTitle = new List<UdtDokojiHiroi>();
            //構成
            //row=0:根切りタイトル
            lstNegiriTitle.Add(new UdtDokojiHiroi()
            {
                HYOJI_JUN = 0,
                NM = STR_NEGIRI_TITLE
            });

            //埋戻し根切り　【△】
            List<UdtDokojiHiroi> lstMemodoshiTitle = new List<UdtDokojiHiroi>();
            // The fill title list starts with blank rows from addEmptyRow, so that the 盛土 row
            // lands at the same display position as rows in the other lists.
            if (chkGLUmemodoshi(dojReadDokojiFusezuData.DokojiOption))
            {
                //表示順を合わせるためにブランクを作成
                addEmptyRow(ref lstMemodoshiTitle, -1);
                // HYOJI_JUN takes the current count, so the new row's display order equals its
                // index after the blank rows.
                lstMemodoshiTitle.Add(new UdtDokojiHiroi()
                {
                    HYOJI_JUN = lstMemodoshiTitle.Count,
                    NM = "盛土"
                });
            }

            //区分毎の配置リストにセット
            dicDokojiHiroi.Add(RCjigyo.根切りタイトル, lstNegiriTitle);
            //GLU埋戻し有りの場合の根切りタイトルをセットする
            if (chkGLUmemodoshi(dojReadDokojiFusezuData.DokojiOption))
            {
                // The fill-side key is only added when the option enables it, so consumers must
                // not assume this key exists.
                dicDokojiHiroi.Add(RCjigyo.埋戻し根切りタイトル, lstMemodoshiTitle);
            }

            // This method has no failure path of its own and returns true whenever it completes.
            return true;
        }

        /// <summary>
        /// 根切り・総掘りの作成及び配置リストの作成
        /// </summary>
        /// <returns></returns>
        private bool createNegiriSobori()
        {
            //根切り総掘のリストを定義、作成　[U,R,M(1/△)]
            //構成
            //row+0:総掘
            //row+1~ ：根切り毎の計算式
            //row+n:根切り計
            List<UdtDokojiHiroi> lstNegiriSobori = new List<UdtDokojiHiroi>();

            //埋戻し根切り　【△】
            List<UdtDokojiHiroi> lstNegiriSoboriMemodoshi = new List<UdtDokojiHiroi>();

            //根切りオプションがnullの場合は、後処理不要なので処理しない
            UdtDokojiOption dokojiOption;
            // With a null option the method returns false before registering anything, so neither
            // 根切り総掘 key is added to dicDokojiHiroi.
            if (dojReadDokojiFusezuData.DokojiOption != null)
            {
                dokojiOption = dojReadDokojiFusezuData.DokojiOption;
            }
            else
            {
                return false;
            }

            // The result becomes true only when qualifying rows exist and a subtotal row is
            // created; in every other case it is false.
            bool result;

            // Only rows with nVolCalcCk and nMstpFlg both zero and a positive dAreaSize become
            // formula rows.
            var lstWhere = listXMLSohoriOutput[kutaiId]
                                            .Where(x => x.nVolCalcCk == 0 && x.dAreaSize > 0 && x.nMstpFlg == 0)
                                            .ToList();

            //根切りが存在するとき、処理を行う
            if (lstWhere.Count() > 0)
            {
                //row0:総堀 【根切り工区】
                lstNegiriSobori.Add(new UdtDokojiHiroi()
                {
                    HYOJI_JUN = 0,
                    NM = "  総掘"
                });

                //【掘削(盛土)工区】
                if (chkGLUmemodoshi(dojReadDokojiFusezuData.DokojiOption))
                {
                    // The fill-side list mirrors the excavation list row for row, so both share
                    // the same display order.
                    lstNegiriSoboriMemodoshi.Add(new UdtDokojiHiroi()
                    {
                        HYOJI_JUN = 0,
                        NM = "  総掘"
                    });
                }

                //根切り毎の計算式
                foreach (CAlRt calRt in lstWhere)
                {
                    // This stays empty when the fill option is off, and in that case it is never
                    // used.
                    string gluSkik = "";
                    string kyori = calRt.dDist.ToString(stFORMAT_KEISAN_RESULT);
                    string menseki = calRt.dAreaMod.ToString(stFORMAT_KEISAN_RESULT);
                    // dDeep is divided by 1000 before formatting; for example, 1500 becomes 1.5
                    // and -500 becomes -0.5.
                    string fukasa = ((decimal)calRt.dDeep / 1000.0m).ToString(stFORMAT_KEISAN_RESULT);

                    string negiriSkik;
                    // The sign test parses the formatted text, so it uses the rounded depth rather
                    // than the raw dDeep.
                    if (decimal.Parse(string.IsNullOrEmpty(fukasa) ? "0" : fukasa) > 0)
                    {
                        negiriSkik = kyori + "*" + menseki + "*" + fukasa;
                    }
                    else
                    {
                        // A zero or negative depth is wrapped in parentheses, so a value such as
                        // -0.5 gives "dist*area*(-0.5)" and not a bare "*-" in the formula.
                        negiriSkik = kyori + "*" + menseki + "*(" + fukasa + ")";
                    }

                    // GLU埋戻し
                    if (chkGLUmemodoshi(dokojiOption))
                    {
                        // Distance and area are reused from the excavation formula; only the third
                        // factor comes from getShikiGLUmemodoshi.
                        gluSkik = kyori + "*" + menseki + "*" + getShikiGLUmemodoshi(dokojiOption);
                    }

                    string negiriZokusei;
                    if (dokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                    {
                        // The attribute is set only when NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG
                        // is true; otherwise the row gets an empty string.
                        negiriZokusei = stZOKUSEI_SOBORI;
                    }
                    else
                    {
                        negiriZokusei = string.Empty;
                    }

                    // The first formula row gets HYOJI_JUN 1, because the 総掘 row already occupies
                    // index 0.
                    lstNegiriSobori.Add(new UdtDokojiHiroi()
                    {
                        HYOJI_JUN = lstNegiriSobori.Count(),
                        CALC_SHIKI = negiriSkik,
                        ZOKUSEI = negiriZokusei,
                        TANI_NM = stTANI_RYUBEI
                    });

                    if (chkGLUmemodoshi(dokojiOption))
                    {
                        lstNegiriSoboriMemodoshi.Add(new UdtDokojiHiroi()
                        {
                            HYOJI_JUN = lstNegiriSoboriMemodoshi.Count(),
                            CALC_SHIKI = gluSkik,
                            ZOKUSEI = negiriZokusei,
                            TANI_NM = stTANI_RYUBEI
                        });
                    }
                }

                //根切りの個数表示=SUM（"根切り総堀のS:根切り総掘のE"）

                //根切り
                if (dokojiOption.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true)
                {
                    // Count is read before the row is added, so HYOJI_JUN and TOTAL_SHIJI_E both
                    // equal the new row's index. With three formula rows, both are 4.
                    lstNegiriSobori.Add(new UdtDokojiHiroi()
                    {
                        HYOJI_JUN = lstNegiriSobori.Count,
                        NM = STR_TITLE_TOTAL,
                        TOTAL_SHIJI_S = 2,
                        TOTAL_SHIJI_E = lstNegiriSobori.Count,
                        MEMORY_KIGO = stEQUAL_NS,
                        TANI_NM = stTANI_RYUBEI
                    });
                    // The fill-side total row uses stEQUAL_US in place of stEQUAL_NS but keeps the
                    // same range rule.
                    if (chkGLUmemodoshi(dokojiOption))
                    {
                        lstNegiriSoboriMemodoshi.Add(new UdtDokojiHiroi()
                        {
                            HYOJI_JUN = lstNegiriSoboriMemodoshi.Count,
                            NM = STR_TITLE_TOTAL,
                            TOTAL_SHIJI_S = 2,
                            TOTAL_SHIJI_E = lstNegiriSoboriMemodoshi.Count,
                            MEMORY_KIGO = stEQUAL_US,
                            TANI_NM = stTANI_RYUBEI
                        });
                    }

                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else //In Else NO-NEGIRE
            {
                // No qualifying rows means no rows at all, yet an empty list is still registered
                // below.
                result = false;
            }
            //根切り総掘りの演算結果シートに転記用ユーザ型UdtDokojiHiroiにセット ここまで

            //ユーザ型区分毎の配置リストにセット
            //根切り
            dicDokojiHiroi.Add(RCjigyo.根切り総掘, lstNegiriSobori);

            //埋戻し
            if (chkGLUmemodoshi(dokojiOption))
            {
                // This key is added under the same option check as the rows, so it is registered
                // only when the fill-side list was built.
                dicDokojiHiroi.Add(RCjigyo.埋戻し根切り総掘, lstNegiriSoboriMemodoshi);
            }
            // false can still come with a registered list, either an empty one or one without a
            // total row.
            return result;
        }
        #endregion
    }
}
