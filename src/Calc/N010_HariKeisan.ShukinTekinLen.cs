/*
 * Works out one length for a main bar of a beam from the beam length sCal.dHariLen. The result is
 * either the whole length, a fixed fraction of it (1/4, 1/2, 3/4 or 2/3), or a ratio built from
 * coefficient pairs read from uHariKijun, then passed through MRnd20. Which one is chosen depends
 * on the bar type, the code in sCal.sHariBuiCdToBuiMoji, the row class eDanKbn, and, for types 14
 * to 17, on iShori. The method takes the beam count sCal.iToriHarisu, the last index sCal.iEnd,
 * the current count sCal2.iHcnt and the selector B_SHITA_END_TEKIYO_TYPE from instance state
 * rather than from its arguments, so these must hold the values for the current bar when it is
 * called. Coefficients are only ever used in the lower rows of codes B and FB, and any combination
 * that no branch matches returns 0.
 */
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 定長計算_材長計算クラス
	/// </summary>
	public partial class N010_HariKeisan : N000_KeisanKyotsu
	{
		/// <summary>
		/// 材長算出
		/// </summary>
		/// <param name="iShukinType">主筋タイプ</param>
		/// <param name="eDanKbn">段区分</param>
		/// <param name="iShori">処理区分</param>
		/// <returns>材長</returns>
		private decimal getCalShukinTekinLen(int iShukinType, N010_HariKeisan.eDAN_KBN eDanKbn, int iShori)
		{
			//結果
			decimal result = 0;
			// The ten coefficients form five pairs. In every formula below each _1 is a numerator
			// and its _2 the matching denominator, so a pair always acts as the ratio _1/_2 of the
			// beam length.
			decimal B_RBARI_GAI_SHITA_END_KEISU_1;
			decimal B_RBARI_GAI_SHITA_END_KEISU_2;
			decimal B_TBARI_TAN_SHITA_END_KEISU_1;
			decimal B_TBARI_TAN_SHITA_END_KEISU_2;
			decimal B_RBARI_CHUO_SHITA_END_KEISU_1;
			decimal B_RBARI_CHUO_SHITA_END_KEISU_2;
			decimal B_TBARI_CHUO_SHITA_END_KEISU_1;
			decimal B_TBARI_CHUO_SHITA_END_KEISU_2;
			decimal B_RBARI_NAI_SHITA_END_KEISU_1;
			decimal B_RBARI_NAI_SHITA_END_KEISU_2;

			// Each nullable setting falls back to 0. A null _1 makes its term 0. A null or zero _2
			// makes the decimal division throw DivideByZeroException, but only when a branch
			// actually divides by that pair, because these reads do not divide.
			B_RBARI_GAI_SHITA_END_KEISU_1 = uHariKijun.B_RBARI_GAI_SHITA_END_KEISU_1 ?? 0;
			B_RBARI_GAI_SHITA_END_KEISU_2 = uHariKijun.B_RBARI_GAI_SHITA_END_KEISU_2 ?? 0;
			B_TBARI_TAN_SHITA_END_KEISU_1 = uHariKijun.B_TBARI_TAN_SHITA_END_KEISU_1 ?? 0;
			B_TBARI_TAN_SHITA_END_KEISU_2 = uHariKijun.B_TBARI_TAN_SHITA_END_KEISU_2 ?? 0;
			B_RBARI_CHUO_SHITA_END_KEISU_1 = uHariKijun.B_RBARI_CHUO_SHITA_END_KEISU_1 ?? 0;
			B_RBARI_CHUO_SHITA_END_KEISU_2 = uHariKijun.B_RBARI_CHUO_SHITA_END_KEISU_2 ?? 0;
			B_TBARI_CHUO_SHITA_END_KEISU_1 = uHariKijun.B_TBARI_CHUO_SHITA_END_KEISU_1 ?? 0;
			B_TBARI_CHUO_SHITA_END_KEISU_2 = uHariKijun.B_TBARI_CHUO_SHITA_END_KEISU_2 ?? 0;
			B_RBARI_NAI_SHITA_END_KEISU_1 = uHariKijun.B_RBARI_NAI_SHITA_END_KEISU_1 ?? 0;
			B_RBARI_NAI_SHITA_END_KEISU_2 = uHariKijun.B_RBARI_NAI_SHITA_END_KEISU_2 ?? 0;

			// Types not listed here, such as 0, 18 to 30, values above 38 and negatives, fall
			// through with result still 0. Inside types 5 to 17, a code other than G, FG, B or FB
			// also leaves result at 0, as does an eDanKbn outside the six listed rows, because
			// none of these switches has a default.
			switch (iShukinType)
			{
				// Types 1 to 4 take the whole beam length. They and types 31 to 34 are the only
				// routes that skip MRnd20.
				case 1:
				case 2:
				case 3:
				case 4:
					result = sCal.dHariLen;
					break;
				//外柱本端用
				case 5:
					// Type 5 starts from a quarter of the length, for example 4000 / 4 = 1000,
					// which is then passed to MRnd20.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						// G and FG ignore the row and the bar position, so upper and lower rows
						// both get the quarter.
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen / 4);
							break;
						// For B, upper rows get the same quarter as G. Only lower rows look at the
						// beam count and at which count this bar is.
						case "B":
							// An eDanKbn value outside these six cases leaves result at 0.
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											// In a multi-beam run, only count 0 takes the RBARI
											// GAI pair, multiplying before dividing. With length
											// 4000, _1 = 3 and _2 = 10: 4000 × 3 = 12000, then /
											// 10 = 1200, then MRnd20.
											result = CommonUtility.MRnd20((sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1) / B_RBARI_GAI_SHITA_END_KEISU_2);
										}
										else
										{
											// Every count after 0 in a multi-beam run gets the
											// plain quarter.
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
									}
									//上記以外
									else
									{
										// With one beam or fewer (iToriHarisu of 1, 0 or
										// negative), the TBARI TAN pair is used instead, whatever
										// iHcnt is.
										result = CommonUtility.MRnd20((sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1) / B_TBARI_TAN_SHITA_END_KEISU_2);
									}
									break;
							}
							break;
						// FB repeats the B rules but checks the selector before each coefficient.
						// A selector of 1 replaces the coefficient result with the quarter; any
						// other value, including 0, keeps the coefficient.
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												// With selector 1, count 0 gets the same quarter as
												// every later count, so an FB bar of this type never
												// uses a coefficient.
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												// A selector other than 1 gives the same GAI result
												// as B does at count 0.
												result = CommonUtility.MRnd20((sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1) / B_RBARI_GAI_SHITA_END_KEISU_2);
											}
										}
										//【上記以外の場合】
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
									}
									//【上記以外の場合】
									else
									{
										//【下小口端刻み位置可変選択パラメータ取得】
										if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
										{
											// A single-beam FB bar with selector 1 also gets the
											// quarter rather than the TAN pair.
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
										//【上記以外の場合】
										else
										{
											// Otherwise the TAN pair is used. For example, with _1
											// = 1 and _2 = 4, 4000 × 1 / 4 = 1000 before rounding.
											result = CommonUtility.MRnd20((sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1) / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
									}
									break;
							}
							break;
					}
					break;
				//中柱本端用
				case 6:
					{
						//初期化
						result = 0;

						// Type 6 matches type 5, except that in a multi-beam run the coefficient
						// moves from count 0 to the last count, where iHcnt equals sCal.iEnd.
						// Single-beam results are the same as in type 5.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												// Only a count equal to iEnd takes the GAI pair.
												// Every other count in the run, including 0, takes
												// the quarter. If iEnd is 0, the first count is also
												// the last.
												result = CommonUtility.MRnd20((sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1) / B_RBARI_GAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											// A single beam uses the TAN pair for any count, the
											// same as type 5.
											result = CommonUtility.MRnd20((sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1) / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
										break;
								}
								break;
							// FB applies the selector test at the last count in the same way type
							// 5 FB applies it at count 0.
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
												{
													// With selector 1 the last count keeps the quarter.
													// This break, like the others in this block, leaves
													// the switch on eDanKbn at once.
													result = CommonUtility.MRnd20(sCal.dHariLen / 4);
													break;
												}
												//【上記以外の場合】
												else
												{
													// A selector other than 1 uses the GAI pair at the
													// last count, the same value B would give.
													result = CommonUtility.MRnd20((sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1) / B_RBARI_GAI_SHITA_END_KEISU_2);
													break;
												}
											}
											//【上記以外の場合】
											else
											{
												// Counts before the last always get the quarter,
												// whatever the selector.
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
												break;
											}
										}
										//【上記以外の場合】
										else
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												// A single-beam FB bar with a selector other than 1
												// uses the TAN pair.
												result = CommonUtility.MRnd20((sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1) / B_TBARI_TAN_SHITA_END_KEISU_2);
											}
										}
										break;
								}
								break;
						}
					}
					break;
				//中柱用 小頭側
				case 7:
					// Type 7 starts from three quarters of the length, computed as (len × 3) / 4.
					// For example, 4000 gives 12000 / 4 = 3000 before MRnd20.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							//材長＊0.75
							result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
							break;
						case "B":
							// For B, upper rows keep three quarters, and the lower rows below
							// replace it with a sum of two ratios.
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											// Count 0 adds the GAI and CHUO ratios, then
											// multiplies by the length. With GAI 1/4 and CHUO 1/2:
											// 0.25 + 0.5 = 0.75, and 4000 × 0.75 = 3000. Each
											// ratio is divided before the multiply, so a ratio
											// such as 1/3 is cut to decimal precision first,
											// unlike the multiply-then-divide form used in types 5
											// and 6.
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2) + (B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2)));
										}
										else
										{
											// Later counts in a multi-beam run keep three
											// quarters.
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										}
									}
									else
									{
										// A single beam sums the TBARI TAN and TBARI CHUO ratios
										// instead of the RBARI pair.
										result = CommonUtility.MRnd20(sCal.dHariLen * ((B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2) + (B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2)));
									}
									break;
							}
							break;
						// FB uses the same formulas as B. A selector of 1 replaces each
						// summed-ratio result with three quarters.
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
												// Every path through this lower-row block ends in a
												// break, which is why no break follows the if-else
												// chain. Any statement added after it would not be
												// reachable.
												break;
											}
											//【上記以外の場合】
											else
											{
												// A selector other than 1 uses the GAI plus CHUO sum
												// at count 0.
												result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2) + (B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2)));
												break;
											}
										}
										//【上記以外の場合】
										else
										{
											// Counts after 0 get three quarters with any selector.
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
											break;
										}
									}
									else
									{
										//【下小口端刻み位置可変選択パラメータ取得】
										if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
											break;
										}
										//【上記以外の場合】
										else
										{
											// A single-beam FB bar with a selector other than 1
											// uses the TBARI TAN plus CHUO sum.
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2) + (B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2)));
											break;
										}
									}
							}
							break;
					}
					break;
				//中柱用 中央
				case 8:
					// Type 8 uses the same formulas as type 7 but moves the summed-ratio case from
					// count 0 to the last count iEnd, just as type 6 does relative to type 5.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if (sCal2.iHcnt == sCal.iEnd)
										{
											// At the last count the length is multiplied by the
											// GAI plus CHUO ratio sum. All earlier counts get
											// three quarters.
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2) + (B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2)));
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										}
									}
									else
									{
										// A single beam uses the TBARI TAN plus CHUO sum,
										// regardless of count.
										result = CommonUtility.MRnd20(sCal.dHariLen * ((B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2) + (B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2)));
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if(sCal2.iHcnt == sCal.iEnd)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												// With selector 1 the last count keeps three
												// quarters, and the break leaves the switch on
												// eDanKbn.
												result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
												break;
											}
											//【上記以外の場合】
											else
											{
												// Any other selector uses the GAI plus CHUO sum at
												// the last count.
												result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2) + (B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2)));
												break;
											}
										}
										//【上記以外の場合】
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
											break;
										}
									}
									else
									{
										//【下小口端刻み位置可変選択パラメータ取得】
										if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
										{
											// A single-beam FB bar with selector 1 keeps three
											// quarters; otherwise it uses the TBARI sum below.
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
											break;
										}
										//【上記以外の場合】
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2) + (B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2)));
											break;
										}
									}
							}
							break;
					}
					break;
				case 9:
					// Types 9 to 12 use only RBARI pairs, and a single beam never uses a
					// coefficient. Their FB branches reverse the selector test: the coefficient
					// applies only when B_SHITA_END_TEKIYO_TYPE is exactly 2, so selectors 0 and 1
					// both keep the plain fraction.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen / 4);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if (sCal2.iHcnt == sCal.iEnd)
										{
											// The last count of a multi-beam run takes the NAI
											// pair, evaluated left to right as (len × _1) / _2.
											// For example, with _1 = 1 and _2 = 5, 4000 × 1 / 5 =
											// 800.
											result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
									}
									else
									{
										// A single beam gets the plain quarter, with no TAN pair,
										// unlike types 5 to 8.
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if (sCal2.iHcnt == sCal.iEnd)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
											{
												// With selector 2 the last count takes the NAI pair.
												// This break exits the switch on eDanKbn, which is
												// what stops the quarter assignment below from
												// overwriting the result.
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
												break;
											}
										}
										// This line runs for every multi-beam count before the
										// last, and for the last count when the selector is not 2.
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									}
									else
									{
										// A single-beam FB bar gets the quarter with any selector.
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									}
							}
							break;
					}
					break;
				case 10:
					// Type 10 is type 9 with the coefficient moved from the last count to count 0.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen / 4);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											// Only count 0 takes the NAI pair; later counts get
											// the quarter.
											result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
									}
									else
									{
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
											{
												// At count 0 with selector 2 the NAI pair is used,
												// and the break skips the quarter on the next lines.
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
												break;
											}
										}
										// This line runs for counts after 0, and for count 0 when
										// the selector is not 2.
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									}
									else
									{
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									}
							}
							break;
					}
					break;
				case 11:
					// Type 11 starts from three quarters. At the last count it uses the sum of the
					// CHUO and NAI ratios; with 1/2 and 1/4 the factor is 0.75, giving 3000 for a
					// length of 4000.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if (sCal2.iHcnt == sCal.iEnd)
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2) + (B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2)));
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										}
									}
									else
									{
										// A single beam keeps three quarters whatever its count.
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが最終玉数の場合】
										if (sCal2.iHcnt == sCal.iEnd)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
											{
												// With selector 2 the last count takes the CHUO plus
												// NAI sum. The break skips the three-quarters
												// assignment that follows.
												result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2) + (B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2)));
												break;
											}
										}
										// This line runs for earlier counts, and for the last
										// count when the selector is not 2.
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										break;
									}
									else
									{
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										break;
									}
							}
							break;
					}
					break;
				case 12:
					// Type 12 is type 11 with the summed-ratio case moved from the last count to
					// count 0.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											// Only count 0 of a multi-beam run gets the CHUO plus
											// NAI sum.
											result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2) + (B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2)));
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										}
									}
									else
									{
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが0の場合】
										if (sCal2.iHcnt == 0)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
											{
												// With selector 2 at count 0 the sum is used;
												// otherwise the code falls through to three quarters
												// below.
												result = CommonUtility.MRnd20(sCal.dHariLen * ((B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2) + (B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2)));
												break;
											}
										}
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										break;
									}
									else
									{
										result = CommonUtility.MRnd20(sCal.dHariLen * 3 / 4);
										break;
									}
							}
							break;
					}
					break;
				//中柱用 元口側
				case 13:
					// Type 13 starts from half the length, for example 4000 / 2 = 2000, and uses a
					// single CHUO pair rather than a sum.
					switch (sCal.sHariBuiCdToBuiMoji)
					{
						case "G":
						case "FG":
							result = CommonUtility.MRnd20(sCal.dHariLen / 2);
							break;
						case "B":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 2);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが先頭端もしくは最終玉数の場合】
										if (sCal2.iHcnt == 0 || sCal2.iHcnt == sCal.iEnd)
										{
											// Both ends of a multi-beam run, count 0 and the last
											// count iEnd, take the RBARI CHUO pair. Inner counts
											// get half.
											result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2);
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 2);
										}
									}
									else
									{
										// A single beam uses the TBARI CHUO pair for any count.
										result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2);
									}
									break;
							}
							break;
						case "FB":
							switch (eDanKbn)
							{
								case eDAN_KBN.上1段:
								case eDAN_KBN.上2段:
								case eDAN_KBN.上3段:
									result = CommonUtility.MRnd20(sCal.dHariLen / 2);
									break;
								case eDAN_KBN.下1段:
								case eDAN_KBN.下2段:
								case eDAN_KBN.下3段:
									//【トリ数が1より大きい場合】
									if (sCal.iToriHarisu > 1)
									{
										//【本数カウントが先頭端もしくは最終玉数の場合】
										if (sCal2.iHcnt == 0 || sCal2.iHcnt == sCal.iEnd)
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												// FB goes back to the type 5 selector rule: 1 keeps
												// the half length and any other value uses the
												// coefficient. Every path ends in a break out of the
												// eDanKbn switch.
												result = CommonUtility.MRnd20(sCal.dHariLen / 2);
												break;
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_CHUO_SHITA_END_KEISU_1 / B_RBARI_CHUO_SHITA_END_KEISU_2);
												break;
											}
										}
										//【上記以外の場合】
										else
										{
											// Inner counts of a multi-beam run get half with any
											// selector.
											result = CommonUtility.MRnd20(sCal.dHariLen / 2);
											break;
										}
									}
									else
									{
										//【下小口端刻み位置可変選択パラメータ取得】
										if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 2);
											break;
										}
										//【上記以外の場合】
										else
										{
											// A single-beam FB bar with a selector other than 1
											// uses the TBARI CHUO pair.
											result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_CHUO_SHITA_END_KEISU_1 / B_TBARI_CHUO_SHITA_END_KEISU_2);
											break;
										}
									}
							}
							break;
					}
					break;
				case 14:
					// For types 14 to 17, iShori equal to 1 takes the first branch and any other
					// value takes the second. iShori is read nowhere else in this method.
					if (iShori == 1)
					{
						// With iShori 1, type 14 gives the same results as type 9: a quarter by
						// default, the NAI pair at the last count, and selector 2 required for FB.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
													break;
												}
											}
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
								}
								break;
						}
					}
					else
					{
						// Otherwise type 14 gives the same results as type 10, applying the NAI
						// pair at count 0.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
													break;
												}
											}
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
								}
								break;
						}
					}
					break;
				case 15:
					if (iShori == 1)
					{
						// With iShori 1, type 15 gives the same results as type 14 with iShori 1.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
													break;
												}
											}
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
								}
								break;
						}
					}
					else
					{
						// Otherwise type 15 gives the same results as type 6: the GAI pair at the
						// last count, the TAN pair for a single beam, and selector 1 turning each
						// FB coefficient back into the quarter.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen / 4);
												}
												//【上記以外の場合】
												else
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
												}
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
											}
										}
										break;
								}
								break;
						}
					}
					break;
				case 16:
					if (iShori == 1)
					{
						// With iShori 1, B lower rows use the NAI pair at count 0 and the TAN pair
						// for a single beam. FB lower rows use the GAI pair at the last count,
						// with selector 1 meaning the quarter.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen / 4);
												}
												//【上記以外の場合】
												else
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
												}
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
											}
										}
										break;
								}
								break;
						}
					}
					else
					{
						// Otherwise type 16 gives the same results as type 10: the NAI pair at
						// count 0 only, the quarter for a single beam, and selector 2 required for
						// FB.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 2)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
													break;
												}
											}
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											break;
										}
								}
								break;
						}
					}
					break;
				case 17:
					if (iShori == 1)
					{
						// With iShori 1, type 17 gives the same results as type 5: the GAI pair at
						// count 0, the TAN pair for a single beam, and selector 1 meaning the
						// quarter for FB.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen / 4);
												}
												//【上記以外の場合】
												else
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
												}
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
											}
										}
										break;
								}
								break;
						}
					}
					else
					{
						// Otherwise B lower rows take the NAI pair at the last count and the TAN
						// pair for a single beam. FB lower rows keep the type 5 rules at count 0.
						switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "G":
							case "FG":
								result = CommonUtility.MRnd20(sCal.dHariLen / 4);
								break;
							case "B":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが最終玉数の場合】
											if (sCal2.iHcnt == sCal.iEnd)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_NAI_SHITA_END_KEISU_1 / B_RBARI_NAI_SHITA_END_KEISU_2);
											}
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
										}
										break;
								}
								break;
							case "FB":
								switch (eDanKbn)
								{
									case eDAN_KBN.上1段:
									case eDAN_KBN.上2段:
									case eDAN_KBN.上3段:
										result = CommonUtility.MRnd20(sCal.dHariLen / 4);
										break;
									case eDAN_KBN.下1段:
									case eDAN_KBN.下2段:
									case eDAN_KBN.下3段:
										//【トリ数が1より大きい場合】
										if (sCal.iToriHarisu > 1)
										{
											//【本数カウントが0の場合】
											if (sCal2.iHcnt == 0)
											{
												//【下小口端刻み位置可変選択パラメータ取得】
												if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
												{
													result = CommonUtility.MRnd20(sCal.dHariLen / 4);
												}
												//【上記以外の場合】
												else
												{
													result = CommonUtility.MRnd20(sCal.dHariLen * B_RBARI_GAI_SHITA_END_KEISU_1 / B_RBARI_GAI_SHITA_END_KEISU_2);
												}
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
										}
										else
										{
											//【下小口端刻み位置可変選択パラメータ取得】
											if (uHariKijun.B_SHITA_END_TEKIYO_TYPE == 1)
											{
												result = CommonUtility.MRnd20(sCal.dHariLen / 4);
											}
											//【上記以外の場合】
											else
											{
												result = CommonUtility.MRnd20(sCal.dHariLen * B_TBARI_TAN_SHITA_END_KEISU_1 / B_TBARI_TAN_SHITA_END_KEISU_2);
											}
										}
										break;
								}
								break;
						}
					}
					break;
				// Types 31 to 34 return the whole length without rounding, as types 1 to 4 do.
				case 31:
				case 32:
				case 33:
				case 34:
					result = sCal.dHariLen;
					break;
				// Types 35 to 38 take two thirds of the length, computed as (len × 2) / 3. For
				// example, 3000 gives 6000 / 3 = 2000 before MRnd20.
				case 35:
				case 36:
				case 37:
				case 38:
					//材長＊2/3
					result = CommonUtility.MRnd20(sCal.dHariLen * 2 / 3);
					break;
			}

			// result is still 0 when no branch assigned it, so an unmatched type, code or row
			// gives the same return value as a zero beam length.
			return result;
		}
	}
}
