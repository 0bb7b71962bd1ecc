/*
 * Works out bar lengths at the left end of a beam from per-beam state in sCal, sCal2, H, L and T,
 * which has to be filled before these methods run. getHariTeichakuTsugiteNagasa2 picks, for one of
 * eight targets, the matching group of uHariKijun criterion values and hands it to
 * getHariTeichakuTsugiteNagasa2Sb. getCalTetsuShukinTeiL turns a type code, a bar layer and iShori
 * into a length. It also writes sCal2.dYocho, sCal2.sPCTeichakuL and the caller's flag array.
 * getCalHarakinTeiL does the same from a formula in L.HARA_TEI_LEN_SHIKI or from the beam part
 * code and a type code.
 */
using SYMETEC_SERVER_LIB;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 梁計算
	/// </summary>
	public partial class N010_HariKeisan : N000_KeisanKyotsu
	{
        /// <summary>
        /// 梁鉄筋継手長算出
        /// </summary>
        /// <param name="eIdx">評価対象要素</param>
        /// <param name="sZai">材料強度略称記号材料記号+強度</param>
        /// <param name="iKei">径</param>
        /// <returns>梁鉄筋継手長</returns>
        /// <remarks>
        /// 1987/05/27 初版作成
        /// </remarks>
        private decimal getHariTeichakuTsugiteNagasa2(eTEI_TGT2 eIdx, string sZai, int iKei, decimal dhashira)
		{
			// Stays 0 when eIdx matches none of the eight cases below, so an unhandled target
			// gives a zero length rather than an error.
			decimal dRet_TeichakuTsugiteNagasa = 0;

            // The cases differ only in which uHariKijun field group they read. The trailing
            // arguments (sCal2.sConKyodoCd, sZai, iKei, dhashira) are the same in every case, so a
            // new target needs one more case that passes its own fields in the same order.
            switch (eIdx)
            {
                case eTEI_TGT2.IPAN_SHU_UWA_PLATE_TEI:
					// The argument order TYPE, KIGO, KBAI, LEN, then KEISU_1 to KEISU_11 must
					// follow the parameter order of getHariTeichakuTsugiteNagasa2Sb. Swapping two
					// arguments of the same type would still compile but give wrong lengths.
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
                        uHariKijun.IPAN_SHU_UWA_PLATE_TEI_TYPE.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KIGO.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KBAI.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_LEN.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_1.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_2.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_4.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_5.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_7.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_8.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_10.Value, uHariKijun.IPAN_SHU_UWA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
                    break;
                case eTEI_TGT2.SAIJO_SHU_UWA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
                        uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_TYPE.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KIGO.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KBAI.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_LEN.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_1.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_2.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_4.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_5.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_7.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_8.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_10.Value, uHariKijun.SAIJO_SHU_UWA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
                    break;
				case eTEI_TGT2.IPAN_SUI_UWA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_TYPE.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KIGO.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KBAI.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_LEN.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_1.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_2.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_4.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_5.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_7.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_8.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_10.Value, uHariKijun.IPAN_SUI_UWA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
				case eTEI_TGT2.SAIJO_SUI_UWA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_TYPE.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KIGO.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KBAI.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_LEN.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_1.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_2.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_4.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_5.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_7.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_8.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_10.Value, uHariKijun.SAIJO_SUI_UWA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
				case eTEI_TGT2.IPAN_SHU_SHITA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_TYPE.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KIGO.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KBAI.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_LEN.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_1.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_2.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_4.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_5.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_7.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_8.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_10.Value, uHariKijun.IPAN_SHU_SHITA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
				case eTEI_TGT2.SAIJO_SHU_SHITA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_TYPE.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KIGO.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KBAI.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_LEN.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_1.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_2.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_4.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_5.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_7.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_8.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_10.Value, uHariKijun.SAIJO_SHU_SHITA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
				case eTEI_TGT2.IPAN_SUI_SHITA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_TYPE.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KIGO.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KBAI.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_LEN.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_1.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_2.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_4.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_5.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_7.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_8.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_10.Value, uHariKijun.IPAN_SUI_SHITA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
				case eTEI_TGT2.SAIJO_SUI_SHITA_PLATE_TEI:
					dRet_TeichakuTsugiteNagasa = getHariTeichakuTsugiteNagasa2Sb(
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_TYPE.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KIGO.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KBAI.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_LEN.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_1.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_2.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_3.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_4.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_5.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_6.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_7.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_8.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_9.Value,
						uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_10.Value, uHariKijun.SAIJO_SUI_SHITA_PLATE_TEI_KEISU_11.Value, sCal2.sConKyodoCd,
						sZai, iKei, dhashira);
					break;
            }
            // No rounding is applied here; the value comes back exactly as
            // getHariTeichakuTsugiteNagasa2Sb returned it.
            return dRet_TeichakuTsugiteNagasa;
        }

        /// <summary>
        /// 処理区分２鉄筋抑止長
        /// </summary>
        /// <param name="iShukinType">集計タイプ</param>
        /// <param name="eDanKbn">段区分</param>
        /// <param name="sZai">材料記号</param>
        /// <param name="iKei">径</param>
        /// <param name="iShori">処理区分</param>
        /// <returns></returns>
        /// <remarks>
        /// 1990/01/00 １次造成
        /// </remarks>
		private decimal getCalTetsuShukinTeiL(int iShukinType, eDAN_KBN eDanKbn, ref int[] iPlatefg, string sZai, int iKei, int iHon, int iShori)
		{
            decimal ret = 0;
            int chkshiji;
			decimal dhira;
            // Only set for type 17 when iShori is not 1. It keeps the left-end length computed
            // next to the YochoA value, so the precast detail below can use that length while ret
            // carries YochoA.
            decimal calret3 = 0;      // プレキャスト用  テーテキ取出用変数
			// Decides whether sCal2.sPCTeichakuL is rebuilt after the switch. The YochoA and
			// YochoB branches of types other than 17, and types 32 and 34, leave it false, so
			// sPCTeichakuL then keeps its earlier value.
			bool retflg = false;
            //-----------------------------------------------------------
            chkshiji = chkShukinPlateShiji(eDanKbn, eLR.左);
			// Only element 0 is written, so the caller's array needs at least one element. It is
			// cleared first and set to 1 only on the plate-support paths, which lets the caller
			// tell which path gave the length.
			iPlatefg[0] = 0;
			// dhira is added to ret only at the final rounding and is set only on the non-plate
			// paths. This way sCal2.dPlusA is counted once there and never on the plate path.
			dhira = 0;
			// A type code not listed here leaves ret 0 and retflg false, so the method returns
			// MRnd20(0) and sCal2 is not touched.
			switch (iShukinType)
			{
				case 01:
				case 03:
				case 05:
					// Upper and lower layers run identical code. Only the six listed layers match,
					// so any other eDanKbn leaves ret at 0 even though retflg is still set below.
					switch (eDanKbn)
					{
						case eDAN_KBN.上1段:
						case eDAN_KBN.上2段:
						case eDAN_KBN.上3段:
							// chkshiji 0 from chkShukinPlateShiji selects getCalTetsuShukinTeiLR
							// with sCal2.dPlusA, sCal.iHidariTnb and sCal.dHariMabashiraLow. Any
							// other value takes the plate path, which uses
							// sCal2.dHidariHashiraPlate instead.
							if (chkshiji == 0)
							{
								ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
								dhira = sCal2.dPlusA;
							}
							else
							{
								// Plate path: flags the caller, and dhira stays 0, so sCal2.dPlusA
								// is not added to this length.
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
						case eDAN_KBN.下2段:
						case eDAN_KBN.下1段:
						case eDAN_KBN.下3段:
							if (chkshiji == 0)
							{
								ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
								dhira = sCal2.dPlusA;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
					}
					// Set even when no layer matched, so in that case sPCTeichakuL is built from a
					// ret of 0.
					retflg = true;
					break;
				case 02:
				case 04:
					// Half of sCal.dHariMabashiraLow, rounded by MRnd30. For example, 650 gives
					// 325 before rounding. This rounded half is also what sPCTeichakuL is built
					// from.
					ret = CommonUtility.MRnd30(sCal.dHariMabashiraLow / 2);
					retflg = true;
					break;
				case 06:
					// The YochoA value is kept in sCal2.dYocho as well as returned. retflg stays
					// false, so the precast detail is not rebuilt.
					ret = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                    sCal2.dYocho = ret;
					break;
				case 07:
					// Same layer and plate-support handling as types 1, 3 and 5.
					switch (eDanKbn)
					{
						case eDAN_KBN.上1段:
						case eDAN_KBN.上2段:
						case eDAN_KBN.上3段:
							if (chkshiji == 0)
							{
								ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
								dhira = sCal2.dPlusA;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
						case eDAN_KBN.下2段:
						case eDAN_KBN.下1段:
						case eDAN_KBN.下3段:
							if (chkshiji == 0)
							{
								ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
								dhira = sCal2.dPlusA;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
					}
					retflg = true;
					break;
				case 08:
				case 12:
				case 13:
					// Types 8, 12 and 13 are the only codes that use getCalTetsuShukinTeiYochoB;
					// the value is stored in sCal2.dYocho the same way as YochoA.
					ret = getCalTetsuShukinTeiYochoB(eDanKbn, sZai, iKei);
                    sCal2.dYocho = ret;
					break;
				case 09:
				case 11:
				case 33:
				case 37:
					// Same half-width rule as types 2 and 4.
					ret = CommonUtility.MRnd30(sCal.dHariMabashiraLow / 2);
					retflg = true;
					break;
				case 10:
				case 36:
				case 38:
					// Same as type 6.
					ret = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
					sCal2.dYocho = ret;
					break;
                case 14:
                case 15:
                    // iShori 1 gives the rounded half of dHariMabashiraLow with retflg set. Any
                    // other value gives YochoA, stored in sCal2.dYocho, with retflg left false.
                    if (iShori == 1)
                    {
                        ret = CommonUtility.MRnd30(sCal.dHariMabashiraLow / 2);
                        retflg = true;
                    }
                    else
                    {
                        ret = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        sCal2.dYocho = ret;
                    }
                    break;
                case 16:
                    // iShori 1 runs the same layer and plate-support logic as types 1, 3 and 5.
                    // Any other value falls back to YochoA, as type 14 does.
                    if (iShori == 1)
                    {
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段:
                            case eDAN_KBN.上2段:
                            case eDAN_KBN.上3段:
                                if (chkshiji == 0)
                                {
                                    ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                    dhira = sCal2.dPlusA;
                                }
                                else
                                {
                                    iPlatefg[0] = 1;
                                    ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下1段:
                            case eDAN_KBN.下3段:
                                if (chkshiji == 0)
                                {
                                    ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                    dhira = sCal2.dPlusA;
                                }
                                else
                                {
                                    iPlatefg[0] = 1;
                                    ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                        }
                        retflg = true;
                    }
                    else
                    {
                        ret = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        sCal2.dYocho = ret;
                    }
                    break;
                case 17:    // プレキャスト
                    // Unlike types 14 to 16, retflg is set on both branches of this type, so
                    // sPCTeichakuL is rebuilt whatever iShori is.
                    if (iShori == 1)
                    {
                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段:
                            case eDAN_KBN.上2段:
                            case eDAN_KBN.上3段:
                                if (chkshiji == 0)
                                {
                                    ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                    dhira = sCal2.dPlusA;
                                }
                                else
                                {
                                    iPlatefg[0] = 1;
                                    ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下1段:
                            case eDAN_KBN.下3段:
                                if (chkshiji == 0)
                                {
                                    ret = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                    dhira = sCal2.dPlusA;
                                }
                                else
                                {
                                    iPlatefg[0] = 1;
                                    ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // ret and sCal2.dYocho get the YochoA value, while the left-end length is
                        // still worked out into calret3 by the same plate-support test. dhira and
                        // iPlatefg are not set here, so the final result is YochoA rounded alone.
                        ret = getCalTetsuShukinTeiYochoA(eDanKbn, sZai, iKei);
                        sCal2.dYocho = ret;

                        switch (eDanKbn)
                        {
                            case eDAN_KBN.上1段:
                            case eDAN_KBN.上2段:
                            case eDAN_KBN.上3段:
                                if (chkshiji == 0)
                                {
                                    calret3 = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                }
                                else
                                {
                                    calret3 = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                            case eDAN_KBN.下2段:
                            case eDAN_KBN.下1段:
                            case eDAN_KBN.下3段:
                                if (chkshiji == 0)
                                {
                                    calret3 = getCalTetsuShukinTeiLR(sCal2.dPlusA, sCal.iHidariTnb, eDanKbn, sZai, iKei, this.sCal.dHariMabashiraLow);
                                }
                                else
                                {
                                    calret3 = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
                                }
                                break;
                        }

                    }
                    retflg = true;
                    break;
				case 32:
				case 34:
					// Upper layers give sCal.dHarisei and lower layers 0 whatever chkshiji is;
					// only iPlatefg[0] changes. retflg and dhira stay at their defaults, so only
					// MRnd20 is applied.
					switch (eDanKbn)
					{
						case eDAN_KBN.上1段:
						case eDAN_KBN.上2段:
						case eDAN_KBN.上3段:
							if (chkshiji == 0)
							{
								ret = sCal.dHarisei;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = sCal.dHarisei;
							}
							break;
						case eDAN_KBN.下2段:
						case eDAN_KBN.下1段:
						case eDAN_KBN.下3段:
							if (chkshiji == 0)
							{
								ret = 0;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = 0;
							}
							break;
					}
					break;
				case 31:
				case 35:
					switch (eDanKbn)
					{
						case eDAN_KBN.上1段:
						case eDAN_KBN.上2段:
						case eDAN_KBN.上3段:
							if (chkshiji == 0)
							{
								// getCalTetsuShukinKatamochiTeichaku gets only the coarse layer
								// (上段 or 下段) with the same other arguments. All three upper layers
								// therefore give one result, and all three lower layers another.
								ret = getCalTetsuShukinKatamochiTeichaku(eDAN_KBN.上段, sCal2.dPlusA, sZai, iKei);
								dhira = sCal2.dPlusA;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
						case eDAN_KBN.下2段:
						case eDAN_KBN.下1段:
						case eDAN_KBN.下3段:
							if (chkshiji == 0)
							{
								ret = getCalTetsuShukinKatamochiTeichaku(eDAN_KBN.下段, sCal2.dPlusA, sZai, iKei);
								dhira = sCal2.dPlusA;
							}
							else
							{
								iPlatefg[0] = 1;
								ret = this.getCalTetsuShukinTeiPlateShiji(sCal.iHidariTnb, eDanKbn, sZai, iKei, sCal2.dHidariHashiraPlate);
							}
							break;
					}
					retflg = true;
					break;
            }
            //--------------------------
            if (retflg == true)			// 計算が必要のとき
            {
                // プレキャスト柱梁継手の場合
                if (CommonUtility.IsNullSpace(H.PC_JOIN_BUI_MOJI_HIDARI) != "C")
                {
                    sCal2.sPCTeichakuL = "0";
                }
                else
                {
                    // Type 17 with iShori other than 1 carries YochoA in ret, so the kept calret3
                    // is passed instead; every other case passes ret. Both use the value before
                    // dhira is added and before MRnd20, and a null T.KAI_SEQ is passed as 0.
                    if ((iShukinType == 17) && (iShori != 1))
                    {
                        sCal2.sPCTeichakuL = this.getCalPcHashiraTeichakuMeisaiData(eLR.左,
                            sZai, iKei, T.KAI_SEQ ?? 0, calret3, iHon);
                    }
                    else
                    {
                        sCal2.sPCTeichakuL = this.getCalPcHashiraTeichakuMeisaiData(eLR.左,
                            sZai, iKei, T.KAI_SEQ ?? 0, ret, iHon);
                    }
                }
            }

			// dhira is added only now, so the precast detail built above leaves it out. For
			// example, getCalTetsuShukinTeiLR giving 400 with sCal2.dPlusA 100 rounds 500 here.
			// Every path, including YochoA, YochoB and the zero results, goes through MRnd20.
			ret = CommonUtility.MRnd20(ret + dhira);		// 20ﾐﾘ

			return ret;
		}

		/// <summary>
		/// 処理区分１鉄筋抑止長
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// 1989/03/04  １次造成
		/// </remarks>
		private decimal getCalHarakinTeiL(int intType, string sZai, int iKei)
		{
			decimal dRet = 0;

            // 継手長が計算式をもっていた場合の処理を追加
            if (CommonUtility.IsNullSpace(L.HARA_TEI_LEN_SHIKI) != "")
            {
                // A formula in L.HARA_TEI_LEN_SHIKI takes precedence over everything below:
                // intType and the beam part code are ignored. The result is 0 for HIDARI_KBN "F"
                // and otherwise the evaluated formula, returned without rounding.
                if (H.HIDARI_KBN == "F")
                {
                    dRet = 0;
                }
                else
                {
                    dRet = this.CalTeichakuTsugiteNagasaShiki(L.HARA_TEI_LEN_SHIKI, sCal2.sConKyodoCd, sZai, iKei);
                }
                return dRet;
            }

			decimal mid;
			// The beam part code picks the target: G and B use IBARI_HARA_TEI, and FG and FB use
			// KBARI_HARA_TEI. Any other code returns 0 at once for every intType. mid is looked up
			// before the type is checked, so it is computed even for types that never use it.
			switch (sCal.sHariBuiCdToBuiMoji)
			{
				case "G":
				case "B":
					mid = getHariTeichakuTsugiteNagasa(eTEI_TGT.IBARI_HARA_TEI, sZai, iKei, 1);
					break;
				case "FG":
				case "FB":
					mid = getHariTeichakuTsugiteNagasa(eTEI_TGT.KBARI_HARA_TEI, sZai, iKei, 1);
					break;
				default:
					return 0;
			}
			// Type codes not listed leave dRet at 0.
			switch (intType)
			{
				case 01:
					// Types 1 and 21 are the only ones that check HIDARI_KBN. An exact "F" forces
					// 0, and any other string takes the length.
					if (H.HIDARI_KBN == "F")
					{
						dRet = 0;
					}
					else
					{
						dRet = mid;
					}
					break;
				case 02:
				case 03:
					dRet = 0;
					break;
				case 04:
					// Uses MRnd20 on the half width, where getCalTetsuShukinTeiL uses MRnd30 for
					// the same sCal.dHariMabashiraLow / 2.
					dRet = CommonUtility.MRnd20(sCal.dHariMabashiraLow / 2);
					break;
				case 05:
				case 06:
				case 07:
				case 08:
					dRet = mid;
					break;
				case 09:
				case 10:
				case 13:
					dRet = CommonUtility.MRnd20(sCal.dHariMabashiraLow / 2);
					break;
				case 11:
				case 12:
				case 14:
					dRet = mid;
					break;
				case 21:
					if (H.HIDARI_KBN == "F")
					{
						dRet = 0;
					}
					else
					{
						// A null HIDARI_SUNPO_METER gives 0, and the stored dimension is returned
						// without rounding.
						dRet = H.HIDARI_SUNPO_METER ?? 0;
					}
					break;
				case 22:
					dRet = 0;
					break;
				case 23:
				case 24:
				case 25:
					// Same as type 21 but without the HIDARI_KBN check.
					dRet = H.HIDARI_SUNPO_METER ?? 0;
					break;
				case 26:
					dRet = CommonUtility.MRnd20(sCal.dHariMabashiraLow / 2);
					break;
				case 27:
					dRet = CommonUtility.MRnd20(sCal.dHariMabashiraLow / 2);
					break;
			}
			// Unlike getCalTetsuShukinTeiL, no final rounding is applied, so mid and the stored
			// dimension come back as looked up.
			return dRet;
		}
	}
}
