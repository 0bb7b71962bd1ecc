/*
 * Builds the 捨てコン block as a list of UdtDokojiHiroi rows. It uses each part's SUTE_CON_ATSU from
 * DBData.JigyoKijun and five per-part output flags. Optional subtotal rows come first, one per
 * selected part, each a letter times that part's thickness; then come a blank row, a total row and
 * a closing blank row. The total formula is factored as "(A+B…)*t" when all five thicknesses
 * match, and is otherwise a sum of per-part products. Display order numbers come from one counter
 * started at index.
 */
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_RC_SERVER.Calc
{
	public partial class P080_001_RCJigyoDokojiKeisan : K_RC_SERVER.Base.KRcServiceBase
	{
		/// <summary>
		/// 捨てコン計算
		/// </summary>
		private List<UdtDokojiHiroi> jigyoSuteCon(int index, bool kisoOutputFlg, bool oohariOutputFlg, bool kohariOutputFlg, bool sobanOutputFlg, bool domaOutputFlg)
		{
			var retList = new List<UdtDokojiHiroi>();
			string calcShiki = string.Empty;
			// Running display order: each row below takes the current value and advances it, blank
			// rows included. With subtotals and all five flags on, rows take index through
			// index+7; without subtotals, the blank row and the total take index and index+1.
			int lngHyoji = index;
			// Each part's thickness is looked up by BUI_CD (1 for A, 3 for B, 4 for C, 2 for D, 13
			// for E), divided by 1000 and formatted with stFORMAT_SUTE_CON. A null thickness gives
			// null after the division and falls through the ?? to 0. For example, a stored 50
			// becomes 0.05 before formatting.
			string formattedKisoKaryo = (this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 1).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First() / 1000m ?? 0m).ToString(stFORMAT_SUTE_CON);
			var oohariAtsu = (this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 3).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First() / 1000m ?? 0m);
			string formattedOohariKaryo = (oohariAtsu).ToString(stFORMAT_SUTE_CON);
			string formattedKoharyuKaryo = (this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 4).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First() / 1000m ?? 0m).ToString(stFORMAT_SUTE_CON);
			string formattedSobanKaryo = (this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 2).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First() / 1000m ?? 0m).ToString(stFORMAT_SUTE_CON);
			string formattedDomaKaryo = (this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 13).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First() / 1000m ?? 0m).ToString(stFORMAT_SUTE_CON);

			// Subtotal rows are written only when at least one DokojiOption row has
			// JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG set to true; otherwise the block starts with
			// the blank row before the total.
			if (this.DBData.DokojiOption.Where(x => (bool?)x.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG == true).Count() > 0)
			{

				// The blank row ahead of the subtotals takes index itself, so the first subtotal
				// gets index+1.
				AddEmptyRow(ref retList, lngHyoji++);
				if (kisoOutputFlg)
				{
					//   前行空
					calcShiki = "A*" + formattedKisoKaryo;
					// A subtotal row carries only its name, a formula of part letter times
					// formatted thickness, the unit and its BUI_CD; CALC_KEKA and ROW_TOTAL are
					// left null here.
					retList.Add(new UdtDokojiHiroi {
						DOKOJI_KEY = null
                        , HYOJI_JUN = lngHyoji++
                        , NM = "    （基礎計）"
                        , CALC_SHIKI = calcShiki
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = 1
                        , KAMOKU_CD = null
                        , KAIPAGE_SHIJI = null
                        , SHITA_KEISEN_FLG = false
                    });
								}
				if (oohariOutputFlg)
				{
					// □ｻﾌﾞﾄｰﾀﾙ　大梁
					calcShiki = "B*" + formattedOohariKaryo;
					retList.Add(new UdtDokojiHiroi {
						DOKOJI_KEY = null
                        , HYOJI_JUN = lngHyoji++
                        , NM = "    （基礎大梁計）"
                        , CALC_SHIKI = calcShiki
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = 3
                        , KAMOKU_CD = null
                        , KAIPAGE_SHIJI = null
                        , SHITA_KEISEN_FLG = false
                    });
								}
				if (kohariOutputFlg)
				{
					// □ｻﾌﾞﾄｰﾀﾙ　小梁
					calcShiki = "C*" + formattedKoharyuKaryo;
					retList.Add(new UdtDokojiHiroi {
						DOKOJI_KEY = null
                        , HYOJI_JUN = lngHyoji++
                        , NM = "    （基礎小梁計）"
                        , CALC_SHIKI = calcShiki
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = 4
                        , KAMOKU_CD = null
                        , KAIPAGE_SHIJI = null
                        , SHITA_KEISEN_FLG = false
                    });
							 }
				if (sobanOutputFlg)
				{
					// □ｻﾌﾞﾄｰﾀﾙ　礎版
					calcShiki = "D*" + formattedSobanKaryo;
					retList.Add(new UdtDokojiHiroi {
						DOKOJI_KEY = null
                        , HYOJI_JUN = lngHyoji++
                        , NM = "    （礎版計）"
                        , CALC_SHIKI = calcShiki
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = 2
                        , KAMOKU_CD = null
                        , KAIPAGE_SHIJI = null
                        , SHITA_KEISEN_FLG = false
                    });
							  }
				if (domaOutputFlg)
				{
					// □ｻﾌﾞﾄｰﾀﾙ　土間
					calcShiki = "E*" + formattedDomaKaryo;
					retList.Add(new UdtDokojiHiroi {
						DOKOJI_KEY = null
                        , HYOJI_JUN = lngHyoji++
                        , NM = "    （土間計）"
                        , CALC_SHIKI = calcShiki
                        , TOTAL_SHIJI_S = null
                        , TOTAL_SHIJI_E = null
                        , MEMORY_KIGO = null
                        , ZOKUSEI = null
                        , CALC_KEKA = null
                        , ROW_TOTAL = null
                        , TANI_NM = stTANI_RYUBEI
                        , BUI_CD = 9
                        , KAMOKU_CD = null
                        , KAIPAGE_SHIJI = null
                        , SHITA_KEISEN_FLG = false
                    });
								}
			}
			// As in the lookups above, a missing JigyoKijun row for part code 1, 3, 4, 2 or 13
			// reads as 0. The comparison uses the raw thickness values, not the formatted strings.
			var 基礎要不要 = this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 1).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First();
			var 大梁要不要 = this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 3).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First();
			// Factoring needs all five parts to share one thickness, so that a single multiplier
			// serves every letter. The test checks all five parts even when some of their flags
			// are off.
			if ((基礎要不要 == 大梁要不要)
				&& (基礎要不要 == this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 4).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First())
				&& (基礎要不要 == this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 2).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First())
				&& (基礎要不要 == this.DBData.JigyoKijun.Where(x => (int?)x.BUI_CD == 13).Select(x => x.SUTE_CON_ATSU).DefaultIfEmpty(0).First()))
			{

				// The string starts as "(" or "(A", and later letters compare against the bare "("
				// to decide whether a "+" separator is needed. Example: flags for A, B and E give
				// "(A+B+E)*" followed by the formatted 基礎 thickness.
				if (kisoOutputFlg)
				{
					calcShiki = "(A";
				}
				else
				{
					calcShiki = "(";
				}
				if (oohariOutputFlg)
				{
					if (calcShiki != "(")
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "B";
				}
				if (kohariOutputFlg)
				{
					if (calcShiki != "(")
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "C";
				}
				if (sobanOutputFlg)
				{
					if (calcShiki != "(")
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "D";
				}
				if (domaOutputFlg)
				{
					if (calcShiki != "(")
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "E";
				}
				// A bare "(" means no flag was set, so the total formula becomes null instead of
				// "()*t".
				if (calcShiki != "(")
				{
					calcShiki = calcShiki + ")*" + formattedKisoKaryo;
				}
				else
				{
					// 空
					calcShiki = null;
				}
			}
			else
			{
				//  個別に計算式を作る
				if (kisoOutputFlg)
				{
					// calcShiki is reset to null when A is off, which also discards any subtotal
					// formula left from above; null then marks that nothing has been written yet,
					// for the "+" checks. Appending to null in C# yields only the appended text.
					// Example: with only B and D on, the result is "B*" plus B's formatted
					// thickness, "+D*", and D's formatted thickness.
					calcShiki = "A*" + formattedKisoKaryo;
				}
				else
				{
					calcShiki = null;
				}
				if (oohariOutputFlg)
				{
					if (! (calcShiki == null))
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "B*" + formattedOohariKaryo;
				}
				if (kohariOutputFlg)
				{
					if (! (calcShiki == null))
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "C*" + formattedKoharyuKaryo;
				}
				if (sobanOutputFlg)
				{
					if (! (calcShiki == null))
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "D*" + formattedSobanKaryo;
				}
				if (domaOutputFlg)
				{
					if (! (calcShiki == null))
					{
						calcShiki = calcShiki + "+";
					}
					calcShiki = calcShiki + "E*" + formattedDomaKaryo;
				}
			}
			// A blank row always comes just before the total row. The total row has no BUI_CD,
			// carries stKAMOKU_CD_JIGYO, and its formula is null when every flag is false.
			AddEmptyRow(ref retList, lngHyoji++);
					// □捨同抽出
				retList.Add(new UdtDokojiHiroi {
				DOKOJI_KEY = null
				, HYOJI_JUN = lngHyoji++
				, NM = "    （捨コンクリート合計）"
				, CALC_SHIKI = calcShiki
				, TOTAL_SHIJI_S = null
				, TOTAL_SHIJI_E = null
				, MEMORY_KIGO = null
				, ZOKUSEI = null
				, CALC_KEKA = null
				, ROW_TOTAL = null
				, TANI_NM = stTANI_RYUBEI
				, BUI_CD = null
				, KAMOKU_CD = stKAMOKU_CD_JIGYO
				, KAIPAGE_SHIJI = null
				, SHITA_KEISEN_FLG = false
			});
			// The closing blank row is given -1 rather than the counter, so it takes no number in
			// the running order.
			AddEmptyRow(ref retList, -1); // 空追加
			// The list always holds at least the blank row, the total row and the closing blank
			// row, even when every output flag is false.
			return retList;
		}
	}
}
