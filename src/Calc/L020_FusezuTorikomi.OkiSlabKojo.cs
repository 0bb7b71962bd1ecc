/*
 * Turns per-floor deduction data and prepared extra-pour entries into miscellaneous takeoff
 * records on the shared RegistData lists. createOkiSlabKojo reads up to four edge entries (X1, X2,
 * Y1, Y2) from okiSlabKojoInfo and adds one ZatsuTori header. It then builds negative CON rows
 * and, where allowed, negative WAKU rows, and hands them to registZatsu. registYukaMashiuchi
 * copies entries from yukaMashiUchiDataList onto RegistData. Both methods draw header keys from
 * the same Sansho.ZatsuKeyMax counters, so the order of calls decides the numbering.
 */
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB;
using SYMETEC_COMMON_LIB;
using SYMETEC_SERVER_LIB;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 伏図取込クラス
    /// </summary>
    public partial class L020_FusezuTorikomi
    {
        /// <summary>
        /// オキスラブ控除取込を行う
        /// </summary>
        /// <param name="yukaTori"></param>
        /// <param name="yukaHiroi"></param>
        /// <param name="cadData"></param>
        private void createOkiSlabKojo(UdtYukaToriInfo yukaTori, UdtYukaHiroi yukaHiroi, CFlr cadData)
        {
            // Passed to registZatsu as the starting key, and the key it returns is stored back
            // here.
            int? hiroiKey = 0;

            bool isExistData = false;
            // kojoList always ends up with exactly four entries in the fixed order X1, X2, Y1, Y2,
            // so the loop index below maps directly to an edge. An edge with no data gets a fresh
            // ATSU_HABA so the positions never shift.
            List<ATSU_HABA> kojoList = new List<ATSU_HABA>();

            if (okiSlabKojoInfo.ContainsKey(YUKA_JOIN.X1))
            {
                isExistData = true;
                kojoList.Add(okiSlabKojoInfo[YUKA_JOIN.X1]);
            }
            else
            {
                kojoList.Add(new ATSU_HABA());
            }

            if (okiSlabKojoInfo.ContainsKey(YUKA_JOIN.X2))
            {
                isExistData = true;
                kojoList.Add(okiSlabKojoInfo[YUKA_JOIN.X2]);
            }
            else
            {
                kojoList.Add(new ATSU_HABA());
            }

            if (okiSlabKojoInfo.ContainsKey(YUKA_JOIN.Y1))
            {
                isExistData = true;
                kojoList.Add(okiSlabKojoInfo[YUKA_JOIN.Y1]);
            }
            else
            {
                kojoList.Add(new ATSU_HABA());
            }

            if (okiSlabKojoInfo.ContainsKey(YUKA_JOIN.Y2))
            {
                isExistData = true;
                kojoList.Add(okiSlabKojoInfo[YUKA_JOIN.Y2]);
            }
            else
            {
                kojoList.Add(new ATSU_HABA());
            }

            // If no edge had data, the method returns before any header is added and before the
            // shared key counters are incremented.
            if (isExistData == false)
            {
                return;
            }


            // オキスラブ控除用の雑取込情報の追加
            UdtYukaList serchData = serchYukaList(yukaTori.BUI_MOJI, yukaTori.KIGO, yukaTori.KAI_CD_S, false);

            // The pre-increments consume one new TORI_KEY and HYOJI_JUN from the shared counters
            // for each call that gets this far.
            UdtZatsuToriInfo dt = new UdtZatsuToriInfo()
            {
                UPDATE_CD = "I",
                TORI_KEY = ++Sansho.ZatsuKeyMax.KEY,
                HYOJI_JUN = ++Sansho.ZatsuKeyMax.HYOJI_JUN,
                INPUT_KBN = Sansho.InputKbn,
                KUTAI_KBN_CD = yukaTori.KUTAI_KBN_CD
            };

            // Falls back to the 壁 code when the search result has no SHUKEI_BUI_MOJI.
            if (serchData.SHUKEI_BUI_MOJI != null)
            {
                dt.BUI_MOJI = serchData.SHUKEI_BUI_MOJI;
            }
            else
            {
                dt.BUI_MOJI = RcDBValueConstant.BUI_CD.壁.ToString();
            }

            dt.KIGO = yukaTori.KIGO;

            // KAI_CD_S is chosen in order of precedence: an explicit SHUKEI_KAI_CD first, then a
            // converted code for a non-horizontal BUI_MOJI, otherwise the source code unchanged.
            // This check reads dt.BUI_MOJI, so it must come after BUI_MOJI is set.
            if (yukaTori.SHUKEI_KAI_CD != null)
            {
                dt.KAI_CD_S = yukaTori.SHUKEI_KAI_CD;
            }
            else if (!isSuiHeiBui(dt.BUI_MOJI))
            {
                // ON時にKAI_CD_Sに設定されてるのは全て水平→水直の階コードなので、階コードは変換前の自データを参照する。
                dt.KAI_CD_S = suiheiKaiCdToSuichokuKaicd(yukaTori.KAI_CD_S);
            }
            else
            {
                dt.KAI_CD_S = yukaTori.KAI_CD_S;
            }

            dt.TORI_NM = yukaTori.TORI_NM;
            dt.MEMO = Resource.Display.TXT_OKISLAB_KOJO;

            RegistData.ZatsuTori.Add(dt);

            List<UdtZatsuHiroi> zatsuHiroiList1 = new List<UdtZatsuHiroi>();
            List<UdtZatsuHiroi> zatsuHiroiList2 = new List<UdtZatsuHiroi>();

            // Index 0..3 walks X1, X2, Y1, Y2. Entries whose ATSU is 0 produce no rows.
            for (int i = 0; i <= 3; i++)
            {
                if (kojoList[i].ATSU == 0)
                {
                    continue;
                }

                int? conLength = null;
                bool isDoubleHiroi = false;
                int wakuDoubleCount = 1;
                int conDoubleCount = 1;
                int openingDoubleCount = 1;
                int openingHaba1 = 0;
                int openingHaba2 = 0;

                // X edges (0, 1) use UCHI_SUNPO_Y as their length and take the side widths from
                // the Y edges (2, 3). Y edges use UCHI_SUNPO_X and take them from the X edges. An
                // edge whose own adjacency flag is "1" is treated as shared: its width is halved
                // and no WAKU row is made. Flags on the crossing edges halve the side widths added
                // to the WAKU length.
                switch (i)
                {
                    case 0:
                        conLength = yukaHiroi.UCHI_SUNPO_Y;

                        if (yukaHiroi.RINSETSU_YUKA_SHIJI_X_1 == "1")
                        {
                            isDoubleHiroi = true;
                            wakuDoubleCount = 2;
                        }

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_Y_1) == "1")
                        {
                            conDoubleCount = 2;
                        }

                        openingHaba1 = kojoList[2].HABA;

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_Y_2) == "1")
                        {
                            openingDoubleCount = 2;
                        }

                        openingHaba2 = kojoList[3].HABA;
                        break;
                    case 1:
                        conLength = yukaHiroi.UCHI_SUNPO_Y;

                        if (yukaHiroi.RINSETSU_YUKA_SHIJI_X_2 == "1")
                        {
                            isDoubleHiroi = true;
                            wakuDoubleCount = 2;
                        }

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_Y_1) == "1")
                        {
                            conDoubleCount = 2;
                        }

                        openingHaba1 = kojoList[2].HABA;

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_Y_2) == "1")
                        {
                            openingDoubleCount = 2;
                        }

                        openingHaba2 = kojoList[3].HABA;
                        break;
                    case 2:
                        conLength = yukaHiroi.UCHI_SUNPO_X;

                        if (yukaHiroi.RINSETSU_YUKA_SHIJI_Y_1 == "1")
                        {
                            isDoubleHiroi = true;
                            wakuDoubleCount = 2;
                        }

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_X_1) == "1")
                        {
                            conDoubleCount = 2;
                        }

                        openingHaba1 = kojoList[0].HABA;

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_X_2) == "1")
                        {
                            openingDoubleCount = 2;
                        }

                        openingHaba2 = kojoList[1].HABA;
                        break;
                    case 3:
                        conLength = yukaHiroi.UCHI_SUNPO_X;

                        if (yukaHiroi.RINSETSU_YUKA_SHIJI_Y_2 == "1")
                        {
                            isDoubleHiroi = true;
                            wakuDoubleCount = 2;
                        }

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_X_1) == "1")
                        {
                            conDoubleCount = 2;
                        }

                        openingHaba1 = kojoList[0].HABA;

                        if ((yukaHiroi.RINSETSU_YUKA_SHIJI_X_2) == "1")
                        {
                            openingDoubleCount = 2;
                        }

                        openingHaba2 = kojoList[1].HABA;
                        break;
                }

                // CON_HABA uses integer division, so a shared edge with HABA 151 yields 75.
                UdtZatsuHiroi DTConData = new UdtZatsuHiroi
                {
                    CON_KYODO_CD = serchData.CON_KYODO_CD,
                    CON_MINUS_SHIJI = "-",
                    CON_TAKASA = kojoList[i].ATSU,
                    CON_LEN = conLength,
                    CON_HABA = kojoList[i].HABA / wakuDoubleCount,
                    CON_KASHO = yukaHiroi.KASHO,
                };

                zatsuHiroiList1.Add(DTConData);

                // A WAKU row is made only for an edge that is not shared and when
                // KATASHU_CD_SOKUMEN is not "0".
                if (isDoubleHiroi == false)
                {
                    if (yukaHiroi.KATASHU_CD_SOKUMEN != "0")
                    {
                        UdtZatsuHiroi DTWakuData = new UdtZatsuHiroi
                        {
                            KATASHU_CD = yukaHiroi.KATASHU_CD_SOKUMEN,
                            WAKU_MINUS_SHIJI = "-",
                            WAKU_HABA = kojoList[i].ATSU,
                            WAKU_LEN = conLength + openingHaba1 / conDoubleCount + openingHaba2 / openingDoubleCount,
                            WAKU_KASHO = yukaHiroi.KASHO,
                        };
                        zatsuHiroiList2.Add(DTWakuData);
                    }
                }
            }

            // CON rows go in the first list and WAKU rows in the second, with an empty third list.
            // The rows are tied to yukaHiroi.ID.
            hiroiKey = registZatsu(zatsuHiroiList1, zatsuHiroiList2, new List<UdtZatsuHiroi>(), hiroiKey, yukaHiroi.ID, null);
        }

        /// <summary>
        /// 床増し打ち登録を行う
        /// </summary>
        /// <returns></returns>
        private Boolean registYukaMashiuchi()
        {
            // The method returns true unless an exception is caught.
            Boolean rtn = true;

            try
            {
                // A null list registers nothing and still returns true.
                if (yukaMashiUchiDataList != null)
                {
                    // A single counter runs across every entry, so HIROI_KEY and HYOJI_JUN keep
                    // counting across headers instead of restarting. Two rows under the first
                    // header and one under the second are numbered 1, 2, 3.
                    int? hyojiJun = 0;

                    foreach (DObjYukaMashiUchiData yukaMashiUchiData in yukaMashiUchiDataList)
                    {
                        // 雑取込への登録
                        UdtZatsuToriInfo temp_YukaMashiUchiInfo = yukaMashiUchiData.ZatsuToriInfo;
                        // Writes the new keys onto the header object taken from the data list
                        // before adding it.
                        temp_YukaMashiUchiInfo.TORI_KEY = ++Sansho.ZatsuKeyMax.KEY;
                        temp_YukaMashiUchiInfo.HYOJI_JUN = ++Sansho.ZatsuKeyMax.HYOJI_JUN;
                        RegistData.ZatsuTori.Add(temp_YukaMashiUchiInfo);
                        // 雑拾いへの登録
                        foreach (UdtZatsuHiroi temp_ZatsuHiroi in yukaMashiUchiData.ZatsuHiroiList)
                        {
                            // Reads KEY without incrementing it, which links each row to the
                            // header just registered above.
                            temp_ZatsuHiroi.TORI_KEY = Sansho.ZatsuKeyMax.KEY;
                            temp_ZatsuHiroi.HIROI_KEY = ++hyojiJun;
                            temp_ZatsuHiroi.HYOJI_JUN = hyojiJun;
                            RegistData.ZatsuHiroi.Add(temp_ZatsuHiroi);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries added before the failure stay in RegistData. The caller sees only false
                // and the message in EMessageList.
                EMessageList.Add(string.Format(Resource.Display.MSG_ERR, Resource.Display.TXT_REGIST_YUKA_MASHIUCHI, ex.Message));
                rtn = false;
            }

            return rtn;
        }
    }
}
