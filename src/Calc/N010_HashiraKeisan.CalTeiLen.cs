/*
 * Computes decimal lengths for a bar from a material code sZai and an optional diameter iKei. The
 * formula is chosen by fields of uHashiraKijun and by the class code from GetTekinKbn, and the
 * inputs come from shared sCal and sCal2 values. Most results pass through CommonUtility.MRnd20.
 * getCheckTetsuPlateTeiLenType9 writes lengths back into a UdtKeisan and sets sCal2 flags, so
 * sCal2.dL1 to dL3 and the sCal values must be filled before it is called.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	public partial class N010_HashiraKeisan : N000_KeisanKyotsu
	{
		/// <summary>
		/// The formula is chosen by SAIKA_CHUKYAKU_TYPE, and any type other than 1, 2 or 3 returns
		/// 0. A null iKei is replaced by 0 so that the later iKei.Value reads do not throw.
		/// </summary>
		private decimal getSaikakaiTomekinLen(string sZai, int? iKei, decimal ddHO)
		{
			decimal result = 0;
			decimal dT = 0;

			if (iKei == null) iKei = 0;

			if (uHashiraKijun.SAIKA_CHUKYAKU_TYPE == 1)
			{
				switch (uHashiraKijun.CHUTO_CHUKYAKU_HOKYO_TYPE)
				{
					case 1:	// 1:梁芯ボルトのための追加長さに軸径の半分を加える
						// A class code other than "0" or "1" leaves dT at 0, so the result is just
						// ddHO / 2 passed through MRnd20.
						switch (GetTekinKbn(sZai))
						{
							case "0":	// 0:ウェブ
								dT = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_RB, sZai, (int?)iKei);
								break;
							case "1":	// 1:フランジ
								dT = getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_DB, sZai, (int?)iKei);
								break;
						}

						result = CommonUtility.MRnd20(ddHO / 2 + dT);
						break;
					case 2:	// 2:梁ボルト孔の中心と基準心の距離に3分の2を加える
						if (GetTekinKbn(sZai) == "1")	// 1:フランジ
						{
							result = CommonUtility.MRnd20(ddHO * 2 / 3);
						}
						else
						{
							dT = getFookLen(sZai, (int?)iKei);
							result = CommonUtility.MRnd20(ddHO * 2 / 3 + dT);
						}

						break;
					case 3:
						// Example: with ddHO 600 and iKei 25, this gives 400, then 400 + 0.375 =
						// 400.375 before MRnd20.
						result = ddHO * 20 / 30;
						result = CommonUtility.MRnd20(result + iKei.Value * 15.0m / 1000);
						break;
				}
			}
			else if (uHashiraKijun.SAIKA_CHUKYAKU_TYPE == 2)	// 2:係数入力で取決め長さを算出する
			{	
				decimal ddK3 = (decimal)(uHashiraKijun.SAIKA_CHUKYAKU_KEISU_3 == null ? 0 : uHashiraKijun.SAIKA_CHUKYAKU_KEISU_3);
				decimal ddK2 = (decimal)(uHashiraKijun.SAIKA_CHUKYAKU_KEISU_2 == null ? 0 : uHashiraKijun.SAIKA_CHUKYAKU_KEISU_2);
				// ddK2 is the divisor. When it is 0 or null, KEISU_1 is ignored and ddHO is used
				// unscaled. With K1 = 2, K2 = 3 and K3 = 15, this reproduces the type 3 formula.
				if (ddK2 != 0)
				{
					result = ddHO * (decimal)(uHashiraKijun.SAIKA_CHUKYAKU_KEISU_1 == null ? 0 : uHashiraKijun.SAIKA_CHUKYAKU_KEISU_1) / ddK2;
					result = CommonUtility.MRnd20(result + iKei.Value * ddK3 / 1000.0m);
				}
				else
				{
					result = CommonUtility.MRnd20(ddHO + ddK3 * iKei.Value / 1000.0m);
				}
			}
			else if (uHashiraKijun.SAIKA_CHUKYAKU_TYPE == 3)		// 3:係数入力で算出した値を取決め長さとする
			{
				// KEISU_4 is returned as is, without rounding, and ddHO and iKei are ignored.
				result = uHashiraKijun.SAIKA_CHUKYAKU_KEISU_4 == null ? 0 : (decimal)uHashiraKijun.SAIKA_CHUKYAKU_KEISU_4;
			}

			return result;
		}
		
		private decimal getCalTei_L1(string sZai, int? iKei)
		{
			// L1 rounds dHarisei before adding the base length, while L3 adds dHariseiLow
			// unrounded.
			return CommonUtility.MRnd20(sCal.dHarisei) + getCalTeiKihonL(sZai, iKei);
		}

		private decimal getCalTei_L2(string sZai, int? iKei)
		{
			return getHashiraTeichakuTsugiteNagasa(eTEI_TGT.IPAN_TEI, sZai, iKei);
		}

		private decimal getCalTeiKihonL(string sZai, int? iKei)
		{
			decimal dTL = 0;

			// Type 1 looks up a length by class code, and codes other than "0" or "1" give 0. Any
			// other type uses the fixed CHUKAN_TEI_LEN, which is 0 when null.
			if (uHashiraKijun.CHUKAN_TEI_TYPE == 1)
			{
				switch (GetTekinKbn(sZai))
				{
					case "0":
						dTL = CommonUtility.MRnd20(getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_RB, sZai, (int?)iKei));
						break;
					case "1":
						dTL = CommonUtility.MRnd20(getHashiraTeichakuTsugiteNagasa(eTEI_TGT.YOT_DB, sZai, (int?)iKei));
						break;
				}
			}
			else
			{
				dTL = uHashiraKijun.CHUKAN_TEI_LEN == null ? 0 : (decimal)uHashiraKijun.CHUKAN_TEI_LEN;
			}
			
			return dTL;
		}

		private decimal getCalTei_L3(string sZai, int? iKei)
		{
			return sCal.dHariseiLow + getCalTeiKihonL(sZai, iKei);
		}

		private decimal getFookLen(string sZai, int? iKei)
		{
			UdtFook U;
			decimal result = 0;

			// Both a null result from GetFook and a null FOOK_LEN yield 0.
			U = GetFook(sZai, iKei);

			if(U != null)
			{
				result = U.FOOK_LEN == null ? 0 : (decimal)U.FOOK_LEN;
			}

			return result;
		}

		/// <summary>
		/// The result is 1 by default. It is 0 only under measurement type 2, when KAI_SEQ is 1 or
		/// 2 and bB1fg is false, and a 0 makes the caller clear TGT_LEN and TGT_KASHO.
		/// </summary>
		private int chkF1Tgt()
		{
			int result = 1;
			
			if (uHashiraKijun.SAIKA_TGT_KEISOKU_TYPE == 2)	// 2:小径の計測条件
			{
				if (H.KAI_SEQ >= 1 && H.KAI_SEQ <= 2 && sCal.bB1fg == false)	// 1回目～2回目で,1行目でない
				{
					result = 0;
				}
			}
			
			return result;
		}

		private decimal getSaikakaiTeiLen(string sZai, int? iKei)
		{
			decimal result = 0;

			// Class codes other than "0" or "1" return 0.
			switch (GetTekinKbn(sZai))
			{
				case "0":	// 0:ウェブ
					result = CommonUtility.MRnd20(getHashiraTeichakuTsugiteNagasa(eTEI_TGT.SAIKA_TEI_RB, sZai, (int?)iKei));
					break;
				case "1":	// 1:フランジ
					result = CommonUtility.MRnd20(getHashiraTeichakuTsugiteNagasa(eTEI_TGT.SAIKA_TEI_DB, sZai, (int?)iKei));
					break;
			}

			return result;
		}

		private decimal getCalTetsuPlateYocho(int iType, decimal dYKei)
		{
			decimal result = 0;
			decimal dTemp1 = 0;
			decimal dTemp2 = 0;
			decimal dK1 = 0, dK2 = 0;

			switch (iType)
			{
				// The result is the larger of K1 * dYKei / 1000 and K2 / K3 * dHarisei, each
				// rounded separately, and a zero K3 drops the second term. Example: K1 40 and
				// dYKei 25 give 1, while K2 1, K3 2 and dHarisei 600 give 300, so the result is
				// 300 before rounding.
				case 10: case 11: case 12: case 17:
					// 取付けＬ１，小径Ｊｉ共通（最小値）
					dK1 = uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_1 == null ? 0 : (decimal)uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_1;
					dK2 = uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_2 == null ? 0 : (decimal)uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_2;
					decimal dK3 = uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_3 == null ? 0 : (decimal)uHashiraKijun.PLATE_TEI_HASHIRA_SAIJO_KEISU_3;
					dTemp1 = CommonUtility.MRnd20(dK1 * dYKei / 1000.0m);
					if (dK3 != 0)
					{
						dTemp2 = CommonUtility.MRnd20(dK2 / dK3 * sCal.dHarisei);
					}
					else
					{
						dTemp2 = 0;
					}
					if (dTemp1 >= dTemp2)
					{
						result = dTemp1;
					}
					else
					{
						result = dTemp2;
					}
					break;

				// iType 9 falls in this group, so only CHUKAN_KEISU_1 applies. Any iType not
				// listed returns 0.
				case 6: case 7: case 8: case 9: case 14: case 16: case 120:
					// 取付けＬ１，小径Ｊｉ共通（最小値）
					dK1 = uHashiraKijun.PLATE_TEI_HASHIRA_CHUKAN_KEISU_1 == null ? 0 : (decimal)uHashiraKijun.PLATE_TEI_HASHIRA_CHUKAN_KEISU_1;
					result = CommonUtility.MRnd20(dK1 * dYKei / 1000.0m);
					break;
				
			}

			return result;
		}

		/// <summary>
		/// The method reads HIDARI_TEI_LEN.Value and MIGI_TEI_LEN.Value, so both must be non-null.
		/// It returns true and rewrites the lengths when iPlateKS or iPlateTS is 1. Otherwise the
		/// lengths are left untouched.
		/// </summary>
		private bool getCheckTetsuPlateTeiLenType9(int iKei, UdtKeisan result)
		{
			bool bFlg = false;
			decimal dL;
			decimal dR;

			dL = result.HIDARI_TEI_LEN.Value;
			dR = result.MIGI_TEI_LEN.Value;

			if (sCal.iPlateKS == 1)
			{
				if (sCal.iPlateTS == 1)
				{
					// Each side is the beam value plus the plate extra, raised to at least
					// sCal2.dL2. A non-positive beam value gives dL2 directly.
					if (sCal.dHariseiLow > 0)
					{
						dL = sCal.dHariseiLow + getCalTetsuPlateYocho(9, iKei);
						if (dL < sCal2.dL2)
						{
							dL = sCal2.dL2;
						}
					}
					else
					{
						dL = sCal2.dL2;
					}

					if (sCal.dHarisei > 0)
					{
						dR = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(9, iKei);
						if (dR < sCal2.dL2)
						{
							dR = sCal2.dL2;
						}
					}
					else
					{
						dR = sCal2.dL2;
					}

					result.HIDARI_TEI_LEN = dL;
					result.MIGI_TEI_LEN = dR;
					result.TEI_LEN = dL + dR;
					
					// bPlateCT is set to mirror iPlateTS == 1, and bPlateCK to mirror iPlateKS ==
					// 1, across all three branches.
					sCal2.bPlateCT = true;
					sCal2.bPlateCK = true;
				
				}
				else
				{
					if (sCal.dHariseiLow > 0)
					{
						dL = sCal.dHariseiLow + getCalTetsuPlateYocho(9, iKei);
						if (dL < sCal2.dL2)
						{
							dL = sCal2.dL2;
						}
					}
					else
					{
						dL = sCal2.dL2;
					}

					if (sCal.dHarisei > 0)
					{
						dR = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(9, iKei);
						if (dR < sCal2.dL2)
						{
							dR = sCal2.dL2;
						}
					}
					else
					{
						dR = sCal2.dL2;
					}
					// In this branch the right length finally becomes the larger of dL1 and dL2,
					// replacing the value computed just above.
					if (sCal2.dL1 >= sCal2.dL2)
					{
						dR = sCal2.dL1;
					}
					else
					{
						dR = sCal2.dL2;
					}

					result.HIDARI_TEI_LEN = dL;
					result.MIGI_TEI_LEN = dR;
					result.TEI_LEN = dL + dR;
					
					sCal2.bPlateCT = false;
					sCal2.bPlateCK = true;
				}

				bFlg = true;
			}
			else if (sCal.iPlateTS == 1)
			{
				// The left length takes the larger of dL2 and dL3, and equal values give dL3.
				if (sCal2.dL2 > sCal2.dL3)
				{
					dL = sCal2.dL2;
				}
				else
				{
					dL = sCal2.dL3;
				}

				if (sCal.dHarisei > 0)
				{
					dR = CommonUtility.MRnd20(sCal.dHarisei) + getCalTetsuPlateYocho(9, iKei);
					if (dR < sCal2.dL2)
					{
						dR = sCal2.dL2;
					}
				}
				else
				{
					dR = sCal2.dL2;
				}

				result.HIDARI_TEI_LEN = dL;
				result.MIGI_TEI_LEN = dR;
				result.TEI_LEN = dL + dR;
				
				sCal2.bPlateCT = true;
				sCal2.bPlateCK = false;

				bFlg = true;
			}

			// This check runs whether or not any branch above was taken.
			if (chkF1Tgt() == 0)
			{
				result.TGT_LEN = 0;
				result.TGT_KASHO = 0;
			}

			return bFlg;
		}

	}
}
