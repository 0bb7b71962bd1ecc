/*
 * Builds the concrete takeoff rows for the footings and ground beams of the current kutaiId and
 * stores them in dicDokojiHiroi_TMP under RCjigyo.GLコン基礎_出力. Isolated footings from
 * listXMLDokuritsuKisoOutPut are matched by floor sequence and mark against
 * DokuritsuKisoListIndex, then entries from listXMLRenzokuKisoOutput are matched the same way
 * against RenzokuKisoListIndex. Each match yields a name line and a text formula in CALC_SHIKI,
 * built from metre values; CALC_KEKA is left null. A single "  基礎" header row, tracked by a flag
 * shared across both loops, comes before the first data row, and the method returns the row count
 * including that header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using K_RC_CAD_CLIENT_LIB;
using K_RC_CAD_CLIENT_LIB.CCalculation;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
	/// <summary>
	/// 図面取込データ作成処理
	/// </summary>
	public partial class P070_DokojiFusezuTorikomi : KRcServiceBase {
		#region プライベート処理

		///<summary>
		///入力デ－タGL_コン基礎
		///</summary>
		private Int32 inputGL_Kiso() {

			// Set once the "  基礎" header row has been added; both loops check it, so the header
			// appears only once and only before the first data row.
			Boolean isNotHeader = false;
			Int32 rowcount = 0;

			// HYOJI_JUN of each data row is this list's Count before the Add, so it equals the
			// row's position (the header sits at 0).
			List<UdtDokojiHiroi> newDokojiHiroiList = new List<UdtDokojiHiroi>();
			// Holds the formula text for the row being built; each branch below overwrites it
			// before the row is created.
			String wkStrValue4Calc = null;
			UdtDokojiOption wkDokojiOption = dojReadDokojiFusezuData.DokojiOption;

			//---------------------------------
			//GL_コン基礎

			#region GL_コン基礎
			//独立基礎残りリスト
			foreach (CFndRt calcTargetGLKiso in listXMLDokuritsuKisoOutPut[kutaiId]) {
				// Footings are matched on both floor sequence and mark; an entry with no matching
				// index row is skipped and adds nothing, not even the header.
				Int32 WK_tmp_KaiSeq = getKaiSEQ(calcTargetGLKiso.cVfloor);
				// When several index rows match, FirstOrDefault takes the first one; when none
				// match, the result is null.
				UdtDokuritsuKisoListIndex dokuritsuKisoListIndex = dojReadDokojiFusezuData.DokuritsuKisoListIndex
				.Where(x => (x.KAI_SEQ == WK_tmp_KaiSeq) && x.KIGO == calcTargetGLKiso.cSpMark)
				.FirstOrDefault();
				if (dokuritsuKisoListIndex != null) {
					if (isNotHeader == false) {
						#region　ヘッダー処理

						UdtDokojiHiroi newDokojiHiroiHeader = new UdtDokojiHiroi() {
							DOKOJI_KEY = null,
							HYOJI_JUN = 0,
							NM = "  基礎",
							CALC_SHIKI = null,
							CALC_KEKA = null,
							TOTAL_SHIJI_S = null,
							TOTAL_SHIJI_E = null,
							ROW_TOTAL = null,
							BUI_CD = null,
							KAMOKU_CD = null,
							MEMORY_KIGO = null,
							ZOKUSEI = null,
							TANI_NM = null, //規格単位名称
							KAIPAGE_FLG = null,
							SHITA_KEISEN_FLG = false, //下罫線フラグ
						};
						newDokojiHiroiList.Add(newDokojiHiroiHeader);
						#endregion

						isNotHeader = true;
					}

					// The X and Y grid names are each passed through RightB with 6, then padded to
					// at least 12 characters so the "F" + mark suffix lines up. PadRight does not
					// shorten a longer string.
					String wkJigyou = RightB(calcTargetGLKiso.cXname, 6) + " " + RightB(calcTargetGLKiso.cYname, 6);
					wkJigyou = wkJigyou.PadRight(12);
					String NM_LINE2 = "    " + wkJigyou + "  F" + calcTargetGLKiso.cSpMark;

					// Shape code " " with a non-zero TAKASA_2 is handled as a lower block plus a
					// sloped upper part. Every other code, and TAKASA_2 of 0, falls to the
					// plan-area switch further down.
					if (dokuritsuKisoListIndex.KEIJO_KBN == " " && dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER != 0) {
						// choubuX and tanpenX are the long and short sides of the top face. They
						// are taken from the column sizes in dPlrX and dPlrY (divided by 1000) or,
						// when both of those are zero, from the section's second dimensions.
						Decimal tanpen, choubuX = 0, tanpenX = 0;

						if (calcTargetGLKiso.dPlrX == 0 || calcTargetGLKiso.dPlrY == 0) {
							// With no column size at all, the top face uses DANMEN_CHOHEN_2 and
							// DANMEN_TANPEN_2 from the index row.
							if (calcTargetGLKiso.dPlrX == 0 && calcTargetGLKiso.dPlrY == 0) {
								choubuX = dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER ?? 0;
								tanpenX = dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER ?? 0;
							} else {
								// When only one column dimension is non-zero, both sides take that
								// value, so the top face is treated as a square. Example: dPlrX 0,
								// dPlrY 500 gives choubuX = tanpenX = 0.5.
								if (calcTargetGLKiso.dPlrX != 0) {
									choubuX = (decimal)calcTargetGLKiso.dPlrX / 1000.0m;
									tanpenX = (decimal)calcTargetGLKiso.dPlrX / 1000.0m;
								}
								if (calcTargetGLKiso.dPlrY != 0) {
									choubuX = (decimal)calcTargetGLKiso.dPlrY / 1000.0m;
									tanpenX = (decimal)calcTargetGLKiso.dPlrY / 1000.0m;
								}
							}
						} else if (calcTargetGLKiso.dPlrX > calcTargetGLKiso.dPlrY) {
							// The larger column dimension becomes the long side. Example: dPlrX
							// 600, dPlrY 500 gives choubuX 0.6 and tanpenX 0.5.
							choubuX = (decimal)calcTargetGLKiso.dPlrX / 1000.0m;
							tanpenX = (decimal)calcTargetGLKiso.dPlrY / 1000.0m;
						} else {
							choubuX = (decimal)calcTargetGLKiso.dPlrY / 1000.0m;
							tanpenX = (decimal)calcTargetGLKiso.dPlrX / 1000.0m;
						}

						// A positive cAlRtudLine selects the full-height formula no matter where
						// the level sits. Null or empty text counts as 0, and non-numeric text
						// makes decimal.Parse throw.
						if (decimal.Parse(string.IsNullOrEmpty(calcTargetGLKiso.cAlRtudLine) ? "0" : calcTargetGLKiso.cAlRtudLine) > 0) {
							tanpen = dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0;
							String meterBitanpen = tanpen.ToString(stFORMAT_KEISAN_RESULT);
							Decimal choubu = dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0;
							String meterBichoubu = choubu.ToString(stFORMAT_KEISAN_RESULT);
							// Height of the lower rectangular block, TAKASA_1 − TAKASA_2. If
							// either height is null, the nullable result is null and becomes 0.
							Decimal kabukarimakuA = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER - dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER) ?? 0;
							String strKabukariA = kabukarimakuA.ToString(stFORMAT_KEISAN_RESULT);
							// The sloped part uses the prismoid rule h/6·((2a+a')b+(2a'+a)b');
							// this is the h/6 factor.
							Decimal kabukasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0) / 6.0m;
							String strKabukariB = kabukasa.ToString(stFORMAT_KEISAN_RESULT);
							// Example: bottom 2.0×3.0 (short×long) and top 0.5×0.6 give
							// (2·2.0+0.5)·3.0 + (2·0.5+2.0)·0.6 = 13.5 + 1.8 = 15.3.
							String strKabukariC = ((2M * tanpen + tanpenX) * choubu
					  + (2M * tanpenX + tanpen) * choubuX).ToString(stFORMAT_KEISAN_RESULT);

							// The formula reads "short*long*blockHeight+h/6*1.00*prismoidTerm", so
							// the block and the sloped part are summed in one expression.
							wkStrValue4Calc = ""
							  + meterBitanpen
							  + "*"
							  + meterBichoubu
							  + "*"
							  + strKabukariA
							  + "+"
							  + strKabukariB
							  + "*1.00*"
							  + strKabukariC;
						} else {
							// d = (dGlFudLine + getValGLUmemodoshiMM(option)) / 1000. When d
							// reaches TAKASA_1 or more, the whole footing is counted, giving the
							// same formula as the branch above.
							if ((decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0)) {
								tanpen = dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0;
								String meterBitanpen = tanpen.ToString(stFORMAT_KEISAN_RESULT);

								Decimal choubu = dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0;
								String meterBichoubu = choubu.ToString(stFORMAT_KEISAN_RESULT);

								Decimal kabukariA = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER - dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER) ?? 0;
								String strKabukariA = kabukariA.ToString(stFORMAT_KEISAN_RESULT);

								Decimal kabukasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0) / 6.0m;
								String strKabukariB = kabukasa.ToString(stFORMAT_KEISAN_RESULT);

								String strKabukariC = ((2M * tanpen + tanpenX) * choubu
						  + (2M * tanpenX + tanpen) * choubuX).ToString(stFORMAT_KEISAN_RESULT);

								wkStrValue4Calc = ""
								  + meterBitanpen
								  + "*"
								  + meterBichoubu
								  + "*"
								  + strKabukariA
								  + "+"
								  + strKabukariB
								  + "*1.00*"
								  + strKabukariC;

							} else if ((decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m <=
							  ((dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER - dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER) ?? 0)) {
								// This branch is reached only when d does not exceed the lower
								// block height, so only that block is counted, up to the height d.
								Decimal shitaHyouji;
								// A negative d is clamped to 0, so the formula gives zero volume
								// rather than a negative one.
								if (calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption) < 0) {
									shitaHyouji = 0;
								} else {
									shitaHyouji = (decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
								}
								wkStrValue4Calc = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT)
								  + "*"
								  + (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT)
								  + "*"
								  + shitaHyouji.ToString(stFORMAT_KEISAN_RESULT);
							} else {

								// Reached when d lies between the block height and TAKASA_1.
								// yukaTakasaKabuHanbetu = TAKASA_1 − d, and
								// yukaTakasaKabuYukaTakasa is TAKASA_2 minus that. Example:
								// TAKASA_1 1.0, TAKASA_2 0.3, d 0.8 gives 0.2 and 0.1.
								Decimal yukaTakasaKabuHanbetu = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
								Decimal yukaTakasaKabuYukaTakasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0) - yukaTakasaKabuHanbetu;
								Decimal base横幅下長 = tanpenX;
								Decimal tanpenA = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0);
								// Recomputes the short side from tanpenX, tanpenA and the two
								// heights, rounded to 2 places with midpoint away from zero.
								// Example: tanpenA 2.0, tanpenX 0.5, heights 0.2 and 0.1 give k =
								// 0.5·0.3/1.5 = 0.1 and tanpenB = 0.5·0.3/0.1 = 1.5.
								Decimal tanpenB = Math.Round(base横幅下長 * (yukaTakasaKabuHanbetu + (base横幅下長 * yukaTakasaKabuHanbetu + base横幅下長 * yukaTakasaKabuYukaTakasa) / (tanpenA -
								  base横幅下長)) / ((base横幅下長 * yukaTakasaKabuHanbetu + base横幅下長 * yukaTakasaKabuYukaTakasa) / (tanpenA - base横幅下長)), 2, MidpointRounding.AwayFromZero);

								Decimal base横幅底長 = choubuX;
								Decimal choubuA = (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0);
								// Same computation for the long side, using choubuX and choubuA in
								// place of tanpenX and tanpenA.
								Decimal choubuB = Math.Round(base横幅底長 * (yukaTakasaKabuHanbetu + (base横幅底長 * yukaTakasaKabuHanbetu + base横幅底長 * yukaTakasaKabuYukaTakasa) / (choubuA -
								  base横幅底長)) / ((base横幅底長 * yukaTakasaKabuHanbetu + base横幅底長 * yukaTakasaKabuYukaTakasa) / (choubuA - base横幅底長)), 2, MidpointRounding.AwayFromZero);

								String base横幅下長beforTanpen = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT);
								String base横幅底長beforTanpen = (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0).ToString(stFORMAT_KEISAN_RESULT);
								String base横幅高さ = ((dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER - dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER) ?? 0).ToString(stFORMAT_KEISAN_RESULT);
								// The prismoid h/6 factor here uses the reduced height
								// yukaTakasaKabuYukaTakasa, not the full TAKASA_2.
								String base横幅底長afterB = (yukaTakasaKabuYukaTakasa / 6.0m).ToString(stFORMAT_KEISAN_RESULT);
								String base横幅別名_下上 = ((2M * tanpenA + tanpenB) * choubuA
								  + (2M * tanpenB + tanpenA) * choubuB).ToString(stFORMAT_KEISAN_RESULT);

								// The partial formula has the same shape as the full one: bottom
								// block plus prismoid term built from the recomputed sides.
								if (yukaTakasaKabuHanbetu > 0) {
									wkStrValue4Calc = base横幅下長beforTanpen
									  + "*"
									  + base横幅底長beforTanpen
									  + "*"
									  + base横幅高さ
									  + "+"
									  + base横幅底長afterB
									  + "*1.00*"
									  + base横幅別名_下上;
								} else {
									// Falls back to a literal zero formula when
									// yukaTakasaKabuHanbetu is not positive.
									wkStrValue4Calc = "0.00";
								}
							}
						}
					} else {
						// Each shape code turns into a plan figure haba times kabuHyouji. For " "
						// and "A" this is two side lengths; for "B" to "F" haba is already an area
						// and kabuHyouji is 1. An unknown code gives 0 × 0.
						String wkCalc = dokuritsuKisoListIndex.KEIJO_KBN;

						Decimal haba;
						Decimal kabuHyouji;
						switch (wkCalc) {
							case " ":
								haba = dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0;
								kabuHyouji = dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0;
								break;
							case "A":
								haba = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER ?? 0) / 2;
								kabuHyouji = dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER ?? 0;
								break;
							case "B":
								// Nullable arithmetic: if any of the dimensions used is null, the
								// whole expression is null and haba becomes 0. Example for "B":
								// 2.0·3.0 − 1.0/2·1.0 = 5.5.
								haba = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER * dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER - dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER / 2 * dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER) ?? 0;
								kabuHyouji = 1;
								break;
							case "C":
								haba = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER * dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER - dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER * (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER - dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER) / 2) ?? 0;
								kabuHyouji = 1;
								break;
							case "D":
								haba = ((dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER + dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER) * dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER / 2 + (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER * 2 - dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER) * (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER - dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER) / 2) ?? 0;
								kabuHyouji = 1;
								break;
							case "E":
								haba = (dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER / 2 * (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER + dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER)) ?? 0;
								kabuHyouji = 1;
								break;
							case "F":
								haba = ((dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER * dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER + dokuritsuKisoListIndex.DANMEN_TANPEN_1_METER * dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER + dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER * (dokuritsuKisoListIndex.DANMEN_CHOHEN_1_METER - dokuritsuKisoListIndex.DANMEN_CHOHEN_2_METER)) / 2) ?? 0;
								kabuHyouji = 1;
								break;
							// An unrecognised code still yields a row, with both factors zero.
							default:
								haba = 0;
								kabuHyouji = 0;
								break;
						}

						// The height is full TAKASA_1 when cAlRtudLine is positive or d reaches
						// TAKASA_1; otherwise it is d itself. d is not clamped here, so it can be
						// negative.
						Decimal kabuTakasa;
						if (decimal.Parse(string.IsNullOrEmpty(calcTargetGLKiso.cAlRtudLine) ? "0" : calcTargetGLKiso.cAlRtudLine) > 0) {
							kabuTakasa = dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0;
						} else if ((decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0)) {
							kabuTakasa = dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0;
						} else {
							kabuTakasa = (decimal)(calcTargetGLKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
						}
						String kabuSa = kabuTakasa.ToString(stFORMAT_KEISAN);
						// A negative height is wrapped in parentheses so that the minus sign stays
						// one term after the "*" in the formula text.
						if (kabuTakasa < 0) {
							kabuSa = "(" + kabuTakasa.ToString(stFORMAT_KEISAN) + ")";
						}
						// These rows use stFORMAT_KEISAN, while the prismoid rows above use
						// stFORMAT_KEISAN_RESULT.
						wkStrValue4Calc = haba.ToString(stFORMAT_KEISAN) + "*" + kabuHyouji.ToString(stFORMAT_KEISAN) + "*" + kabuSa;
					}

					#region　値をセットして土工事リストに追加
					UdtDokojiHiroi newDokojiHiroi = new UdtDokojiHiroi() {
						DOKOJI_KEY = null,
						HYOJI_JUN = newDokojiHiroiList.Count(),
						NM = NM_LINE2,
						CALC_SHIKI = wkStrValue4Calc,
						CALC_KEKA = null,
						TOTAL_SHIJI_S = null,
						TOTAL_SHIJI_E = null,
						ROW_TOTAL = null,
						BUI_CD = null,
						KAMOKU_CD = null,
						MEMORY_KIGO = null,
						ZOKUSEI = null,
						TANI_NM = null, //規格単位名称
						KAIPAGE_FLG = null,
						SHITA_KEISEN_FLG = false, //下罫線フラグ
					};
					newDokojiHiroiList.Add(newDokojiHiroi);
					#endregion
				}
			}
			#endregion


			//---------------------------------
			//地中はり

			#region 地中はり
			foreach (CAFndRt calcTargetChikiKiso in listXMLRenzokuKisoOutput[kutaiId]) {

				// haba, tanpen and kasa are reset for each beam. Shape codes not handled below
				// leave haba and kasa at 0.
				Decimal haba = 0;
				Decimal tanpen = 0;
				Decimal kasa = 0;
				// Unlike the footing loop, the header is added for every beam entry, whether or
				// not it has a matching index row.
				if (!isNotHeader) {
					#region　ヘッダー処理

					UdtDokojiHiroi newDokojiHiroiHeader = new UdtDokojiHiroi() {
						DOKOJI_KEY = null,
						HYOJI_JUN = 0,
						NM = "  基礎",
						CALC_SHIKI = null,
						CALC_KEKA = null,
						TOTAL_SHIJI_S = null,
						TOTAL_SHIJI_E = null,
						ROW_TOTAL = null,
						BUI_CD = null,
						KAMOKU_CD = null,
						MEMORY_KIGO = null,
						ZOKUSEI = null,
						TANI_NM = null, //規格単位名称
						KAIPAGE_FLG = null,
						SHITA_KEISEN_FLG = false, //下罫線フラグ
					};
					newDokojiHiroiList.Add(newDokojiHiroiHeader);
					#endregion
					isNotHeader = true;
				}

				// Beam names go through LeftB rather than RightB; the padding and "F" suffix match
				// the footing rows.
				String wkJigyou = LeftB(calcTargetChikiKiso.cXname, 6) + " " + LeftB(calcTargetChikiKiso.cYname, 6);
				wkJigyou = wkJigyou.PadRight(12);
				String NM_LINE2 = "    " + wkJigyou + "  F" + calcTargetChikiKiso.cSpMark;



				int WK_tmp_KaiSeq = getKaiSEQ(calcTargetChikiKiso.cVfloor);
				UdtRenzokuKisoListIndex dokuritsuKisoListIndex = dojReadDokojiFusezuData.RenzokuKisoListIndex
				.Where(x => (x.KAI_SEQ == WK_tmp_KaiSeq) && x.KIGO == calcTargetChikiKiso.cSpMark)
				.FirstOrDefault();

				// Without a matching index row, the beam is still listed, with width and length
				// from the drawing data and a height of 0.
				if (dokuritsuKisoListIndex == null) {
					haba = (decimal)calcTargetChikiKiso.dAFndW / 1000.0m;
					tanpen = (decimal)calcTargetChikiKiso.dAFndLen / 1000.0m;
					kasa = 0;
				} else {
					Decimal ハンベツ = 0;
					switch (dokuritsuKisoListIndex.KEIJO_KBN) {
						case "G":
						case "H":
							haba = (decimal)calcTargetChikiKiso.dAFndW / 1000.0m;
							break;
						case "I":
						case "J":
							// dBmW is text, and decimal.Parse is applied to it. Null or empty
							// counts as 0, and non-numeric text throws.
							if (decimal.Parse(string.IsNullOrEmpty(calcTargetChikiKiso.dBmW) ? "0" : calcTargetChikiKiso.dBmW) > 0) {
								haba = ((decimal)calcTargetChikiKiso.dAFndW - decimal.Parse(string.IsNullOrEmpty(calcTargetChikiKiso.dBmW) ? "0" : calcTargetChikiKiso.dBmW)) / 1000.0m;
							} else {
								haba = (decimal)calcTargetChikiKiso.dAFndW / 1000.0m - (dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER ?? 0);
							}
							break;
					}

					// Height for G and I: a positive cAlRtudLine gives TAKASA_3 if that is set,
					// otherwise TAKASA_1 − TAKASA_2. Otherwise d is capped at that same limit and
					// clamped at 0.
					switch (dokuritsuKisoListIndex.KEIJO_KBN) {//下端レベル
						case "G":
						case "I":
							if (decimal.Parse(string.IsNullOrEmpty(calcTargetChikiKiso.cAlRtudLine) ? "0" : calcTargetChikiKiso.cAlRtudLine) > 0) {
								if ((dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) > 0) {
									kasa = dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0;
								} else {
									ハンベツ = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0);
									kasa = ハンベツ;
								}

							} else {
								// Example: TAKASA_3 0.5 with d 0.3 gives kasa 0.3; d 0.7 gives
								// 0.5; a negative d gives 0.
								if ((dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) > 0) {
									if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0)) {
										kasa = dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0;
									} else if ((calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) < 0) {
										kasa = 0;
									} else {
										kasa = (decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
									}
								} else {
									if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0)) {
										ハンベツ = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0);
										kasa = ハンベツ;
									} else if ((calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) < 0) {
										kasa = 0;
									} else {
										kasa = (decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
									}
								}
							}
							break;
						case "H":
						case "J":
							// Height for H and J: a positive cAlRtudLine adds TAKASA_4 to
							// TAKASA_3, or uses TAKASA_1 − TAKASA_2 when TAKASA_3 is not set.
							if (decimal.Parse(string.IsNullOrEmpty(calcTargetChikiKiso.cAlRtudLine) ? "0" : calcTargetChikiKiso.cAlRtudLine) > 0) {
								if ((dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) > 0) {
									kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) + (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0);
								} else {
									kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0);
								}
							} else {
								if ((dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) > 0) {

									// By operator precedence only TAKASA_4 is halved. Both of the
									// first two conditions give the same result, so any d at or
									// above TAKASA_3 yields TAKASA_3 + TAKASA_4/2.
									if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) + (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0)) {
										kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) + (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0) / 2;
									} else if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0)) {
										kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_3_METER ?? 0) + (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0) / 2;
									} else if ((calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) < 0) {
										kasa = 0;
									} else {
										kasa = (decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
									}
								} else {
									// Without TAKASA_3, any d at or above (TAKASA_1 − TAKASA_2) −
									// TAKASA_4 gives TAKASA_1 − TAKASA_2 − TAKASA_4/2. Example:
									// 1.0, 0.2, 0.2 with d 0.7 gives 0.7.
									if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0)) {
										kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0) / 2;
									} else if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m >= ((dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0)) - (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0)) {
										kasa = (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_4_METER ?? 0) / 2;
									} else if ((calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) < 0) {
										kasa = 0;
									} else {
										kasa = (decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m;
									}
								}
							}
							break;
					}
				}


				// The length is always reset from dAFndLen here, which overrides the value set in
				// the no-match branch.
				tanpen = (decimal)calcTargetChikiKiso.dAFndLen / 1000.0m;
				wkStrValue4Calc = haba.ToString(stFORMAT_KEISAN)
							 + "*"
							 + tanpen.ToString(stFORMAT_KEISAN)
							 + "*"
							 + kasa.ToString(stFORMAT_KEISAN);

				// This main beam row carries the name line; any extra row added below has NM null
				// and follows right after it.
				UdtDokojiHiroi newDokojiHiroiHarihonsu = new UdtDokojiHiroi() {
					DOKOJI_KEY = null,
					HYOJI_JUN = newDokojiHiroiList.Count(),
					NM = NM_LINE2,
					CALC_SHIKI = wkStrValue4Calc,
					CALC_KEKA = null,
					TOTAL_SHIJI_S = null,
					TOTAL_SHIJI_E = null,
					ROW_TOTAL = null,
					BUI_CD = null,
					KAMOKU_CD = null,
					MEMORY_KIGO = null,
					ZOKUSEI = null,
					TANI_NM = null, //規格単位名称
					KAIPAGE_FLG = null,
					SHITA_KEISEN_FLG = false, //下罫線フラグ
				};
				newDokojiHiroiList.Add(newDokojiHiroiHarihonsu);

				if (dokuritsuKisoListIndex != null) {
					if (dokuritsuKisoListIndex.KEIJO_KBN == "G" || dokuritsuKisoListIndex.KEIJO_KBN == "H") {
						// With a positive cAlRtudLine, the extra row always uses the full
						// TAKASA_2.
						if (decimal.Parse(string.IsNullOrEmpty(calcTargetChikiKiso.cAlRtudLine) ? "0" : calcTargetChikiKiso.cAlRtudLine) > 0) {
							haba = dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER ?? 0;
							tanpen = (decimal)calcTargetChikiKiso.dAFndLen / 1000.0m;
							kasa = dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0;
							wkStrValue4Calc = haba.ToString(stFORMAT_KEISAN)
							  + "*"
							  + tanpen.ToString(stFORMAT_KEISAN)
							  + "*"
							  + kasa.ToString(stFORMAT_KEISAN);

							UdtDokojiHiroi newDokojiHiroiHansu = new UdtDokojiHiroi() {
								DOKOJI_KEY = null,
								HYOJI_JUN = newDokojiHiroiList.Count(),
								NM = null,
								CALC_SHIKI = wkStrValue4Calc,
								CALC_KEKA = null,
								TOTAL_SHIJI_S = null,
								TOTAL_SHIJI_E = null,
								ROW_TOTAL = null,
								BUI_CD = null,
								KAMOKU_CD = null,
								MEMORY_KIGO = null,
								ZOKUSEI = null,
								TANI_NM = null, //規格単位名称
								KAIPAGE_FLG = null,
								SHITA_KEISEN_FLG = false, //下罫線フラグ
							};
							newDokojiHiroiList.Add(newDokojiHiroiHansu);

						} else {


							// Otherwise the extra row is added only when d is strictly greater
							// than TAKASA_1 − TAKASA_2. At or below that, no second row is
							// written.
							if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m > ((dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0))) {
								haba = (dokuritsuKisoListIndex.DANMEN_TANPEN_2_METER ?? 0);
								tanpen = (decimal)calcTargetChikiKiso.dAFndLen / 1000.0m;
								// Example: TAKASA_1 1.2, TAKASA_2 0.4, d 1.0 gives 1.0 − 0.8 =
								// 0.2. A d above 1.2 gives the full 0.4.
								if ((decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m > (dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0)) {
									kasa = dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0;
								} else {
									kasa = (decimal)(calcTargetChikiKiso.dGlFudLine + getValGLUmemodoshiMM(wkDokojiOption)) / 1000.0m - ((dokuritsuKisoListIndex.DANMEN_TAKASA_1_METER ?? 0) - (dokuritsuKisoListIndex.DANMEN_TAKASA_2_METER ?? 0));
									if (kasa < 0) {
										kasa = 0;
									}
								}
								wkStrValue4Calc = haba.ToString(stFORMAT_KEISAN)
								   + "*"
								   + tanpen.ToString(stFORMAT_KEISAN)
								   + "*"
								   + kasa.ToString(stFORMAT_KEISAN);

								UdtDokojiHiroi newDokojiHiroiHansu = new UdtDokojiHiroi() {
									DOKOJI_KEY = null,
									HYOJI_JUN = newDokojiHiroiList.Count(),
									NM = null,
									CALC_SHIKI = wkStrValue4Calc,
									CALC_KEKA = null,
									TOTAL_SHIJI_S = null,
									TOTAL_SHIJI_E = null,
									ROW_TOTAL = null,
									BUI_CD = null,
									KAMOKU_CD = null,
									MEMORY_KIGO = null,
									ZOKUSEI = null,
									TANI_NM = null, //規格単位名称
									KAIPAGE_FLG = null,
									SHITA_KEISEN_FLG = false, //下罫線フラグ
								};
								newDokojiHiroiList.Add(newDokojiHiroiHansu);
							}
						}
					}
				}
			}

			#endregion

			// The count includes the header row. When no header was added, the list is empty and 0
			// is returned.
			if (isNotHeader == true) {
				rowcount = newDokojiHiroiList.Count;
			} else {
				rowcount = 0;
			}
			// The entry is assigned on every call, even when the list is empty, replacing any list
			// stored earlier under this key.
			dicDokojiHiroi_TMP[RCjigyo.GLコン基礎_出力] = newDokojiHiroiList;
			return rowcount;
		}

		#endregion プライベート処理
	}
}
