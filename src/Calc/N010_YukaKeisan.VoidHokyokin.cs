/*
 * Turns slab, void and opening settings into rebar and wire-mesh quantity records, each built from
 * getYukaKeisanRrecord, filled in and stored with SetKeisanRecord. calTetsuVoidSbMain uses the
 * sign in sCal.iSign to choose a path. When it is positive, it runs the slab void steps. Otherwise
 * it runs the opening steps, which store negated lengths, and then adds notch reinforcement.
 * setVoidShukinData caches bar names in sVName on the slab pass and reuses them on the opening
 * pass. Void record writers share uVoidArea, uVTLine, V, H, Y and sCal, which earlier steps fill
 * in.
 */
using System.Collections.Generic;
using UTL2 = K_RC_COMMON_LIB.Utility.CommonUtility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 床板
	/// N010_YukaKeisan
	/// </summary>
	public partial class N010_YukaKeisan : N000_KeisanKyotsu
	{
		#region ｽﾗﾌﾞ 半地 ->  繋ぎ筋
		/// <summary>
		/// ｽﾗﾌﾞ 斜め用の繋ぎ筋登録処理
		/// </summary>
		private void setSlabHanchiTunagikinSb(string sTknNm, string sZai, int? iKei, decimal dUchi, int? iHon)
		{
			UdtKeisan Result;

			// Null count and diameter become 0, so the lookups and the doubled count below always
			// get numbers; a null count gives a record with zero bars.
			iHon = iHon ?? 0;
			iKei = iKei ?? 0;

			Result              = getYukaKeisanRrecord();
			Result.BUZAI_CD     = (int)eBUZAI_CD.TEKIN;
			Result.TEKIN_NM     = sTknNm;                
			Result.ZAI_CD       = sZai;                  
			Result.TEKIN_KEI    = iKei;                  
			Result.TEKIN_LEN    = UTL2.MRnd20(dUchi);    
			// The splice length uses the slab-top splice lookup. The anchorage uses the
			// slab-bottom anchorage lookup, and that value is copied to the right side, so TEI_LEN
			// is twice one anchorage length.
			Result.TGT_LEN      = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_UWA_TGT  , sCal.sLstConkyoCd, sZai, iKei);
			Result.HIDARI_TEI_LEN = getYukaTeichakuTsugiteNagasa(eTEI_TGT.SLAB_SHITA_TEI, sCal.sLstConkyoCd, sZai, iKei);
			Result.MIGI_TEI_LEN   = Result.HIDARI_TEI_LEN;
			Result.TEI_LEN        = Result.HIDARI_TEI_LEN + Result.MIGI_TEI_LEN;              
			// The splice count is worked out only after TEKIN_LEN and TGT_LEN are set, and before
			// the total length, which depends on it.
			Result.TGT_KASHO      = CalTsugiteKashoResult(Result);                                         
			Result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(Result);
			Result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Result.TEKIN_TOTAL_LEN);
			// The given count is doubled, so 5 bars gives TEKIN_HON 10.
			Result.TEKIN_HON          = iHon * 2;          
			Result.TEKIN_KASHO		  = sCal.iKashoNot0;
			Result.TEKIN_BAISU        = 1;                 
			Result.TEKIN_SURYO        = SetCalcTekinSuryo( Result ); 
			Result.TEKIN_JURYO        = 0;                 
			Result.PC_KBN_CD          = "0";               
			Result.PC_KBN_CD_SUB      = "0";               
			SetKeisanRecord( Result );
		}
		#endregion

		#region ｽﾗﾌﾞ 開口 -> ボイド馬出し筋
		/// <summary>
		/// ｽﾗﾌﾞ 開口 -> ボイド馬出し筋
		/// </summary>
		private void setVoidHabadomekinData()
		{
			// Holds one entry per material and diameter pair, with counts summed over the 36 void
			// area slots.
			List<typeTetsuInfo>   allTetsulist = new List<typeTetsuInfo>();
			allTetsulist.Clear();

			int times;
			bool bMatching;
			typeTetsuInfo wA;

			// Slots 1-9 pair with 10-18, and slots 19-27 pair with 28-36. If both slots of a pair
			// have bars, the second slot is cleared so that one set is counted. For example, slots
			// 1 and 10 with 3 bars each leave only slot 1's 3.
			for( times = 1 ; times <= 9 ; times++ ){
				if( uVoidArea[ times ].iHabaHon > 0 && uVoidArea[ times + 9 ].iHabaHon > 0 ){
					uVoidArea[ times + 9 ].sHabaZai = "";
					uVoidArea[ times + 9 ].iHabaKei = 0;
					uVoidArea[ times + 9 ].iHabaHon = 0;
				}
				if( uVoidArea[ times + 18 ].iHabaHon > 0	&& uVoidArea[ times + 27 ].iHabaHon > 0 ){
				    uVoidArea[ times + 27 ].sHabaZai = "";
				    uVoidArea[ times + 27 ].iHabaKei = 0;
				    uVoidArea[ times + 27 ].iHabaHon = 0;
				}
			}
			for( int times2 = 1 ; times2 <= 36 ; times2++ ){
				bMatching = false;

				// Linear search for an entry with the same material code and diameter; at most 36
				// slots, so the list stays small.
				for( times = 0 ; times < allTetsulist.Count ; times++ ){
					if( uVoidArea[ times2 ].sHabaZai == allTetsulist[ times ].zai_cd ){
						if( uVoidArea[ times2 ].iHabaKei == allTetsulist[ times ].tekin_kei ){
							// A match with zero diameter or zero count still ends the search, but
							// adds nothing. This keeps empty slots from creating duplicate
							// entries.
							if( uVoidArea[ times2 ].iHabaKei > 0 && uVoidArea[times2].iHabaHon > 0 ){
								wA = allTetsulist[ times ];
								wA.tekin_hon = uVoidArea[ times2 ].iHabaHon + wA.tekin_hon;
								allTetsulist[ times ] = wA;
							}
							bMatching = true;
							break;
						}
					}
				}
				// An unmatched slot opens a new entry only if its material is not blank, even if
				// its count is zero. For example, SD295 D13 with 4 bars in slot 2 and 2 bars in
				// slot 20 end as one entry of 6.
				if( bMatching == false && UTL2.IsNullSpace( uVoidArea[ times2 ].sHabaZai ) != "" ){
					wA               = new typeTetsuInfo();
					wA.zai_cd        = uVoidArea[ times2 ].sHabaZai;
					wA.tekin_kei     = uVoidArea[ times2 ].iHabaKei;
					wA.tekin_hon     = uVoidArea[ times2 ].iHabaHon;
					allTetsulist.Add( wA );
				}
			}
			UdtKeisan Result;
			foreach( typeTetsuInfo vVarible in allTetsulist ){
				Result              = getYukaKeisanRrecord();
				Result.BUZAI_CD     = (int)eBUZAI_CD.TEKIN;
				Result.TEKIN_NM     = getTekinName( 21 );
				Result.ZAI_CD       = vVarible.zai_cd;
				Result.TEKIN_KEI    = vVarible.tekin_kei;
				// The bar length is the set length when it is nonzero; otherwise it falls back to
				// the slab thickness.
				if( ( V.HABADOME_LEN_METER ?? 0 ) != 0 ){
					Result.TEKIN_LEN    = UTL2.MRnd20( V.HABADOME_LEN_METER );                       
				} else {
					Result.TEKIN_LEN    = UTL2.MRnd20( V.SLAB_ATSU_METER );                       
				}               
				Result.TEI_LEN        = 0;                                                   
				Result.HIDARI_TEI_LEN = 0;
				Result.MIGI_TEI_LEN   = 0;                 
				Result.TGT_KASHO      = 0;                                                   
				Result.TGT_LEN        = 0;                                                   
				Result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen( Result ); 

				// Opening runs pass a negative sign, so length and total length are negated after
				// the total is computed, and the converted length below follows that sign.
				if( sCal.iSign < 0 ){
					Result.TEKIN_LEN *= sCal.iSign;
					Result.TEKIN_TOTAL_LEN *= sCal.iSign;
				}
				Result.TEKIN_HON          = (int)UTL2.MRnd20( vVarible.tekin_hon );
				Result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Result.TEKIN_TOTAL_LEN);
				Result.TEKIN_KASHO        = sCal.iKashoNot0;
				Result.TEKIN_BAISU        = 1;                                                   
				Result.TEKIN_SURYO        = SetCalcTekinSuryo( Result ); 
				Result.TEKIN_JURYO        = 0;                                                   
				Result.PC_KBN_CD          = "0";                                                 
				Result.PC_KBN_CD_SUB      = "0";                                                 
				SetKeisanRecord( Result );
			}
		}
		#endregion
		#region ｽﾗﾌﾞ 開口 -> ボイド補強筋
		/// <summary>
		/// ｽﾗﾌﾞ 開口 -> ボイド補強筋
		/// </summary>
		private void setVoidHokyokinSwResult( int idx , eSW eSw , UdtKeisan result )
		{
			/*-----------------*/
			/* ボイド補強筋のｻ */
			/*-----------------*/
			if( eSw == eSW.ｽﾗﾌﾞ ){
				// Cases 1 and 3 are the upper bars and use the void-top lookups; cases 2 and 4 are
				// the lower bars and use the void-bottom lookups. Any other index keeps the values
				// the record already held.
				switch( idx ){
					case 1 :
					case 3 :
						result.HIDARI_TEI_LEN = UTL2.MRnd20( getYukaTeichakuTsugiteNagasa(  eTEI_TGT.VOID_UWA_TEI  , sCal.sLstConkyoCd, result.ZAI_CD ,result.TEKIN_KEI ));
						result.TGT_LEN      = UTL2.MRnd20( getYukaTeichakuTsugiteNagasa(    eTEI_TGT.VOID_UWA_TGT  , sCal.sLstConkyoCd, result.ZAI_CD ,result.TEKIN_KEI ));
						break;
					case 2 :
					case 4 :
						result.HIDARI_TEI_LEN = UTL2.MRnd20( getYukaTeichakuTsugiteNagasa( eTEI_TGT.VOID_SHITA_TEI , sCal.sLstConkyoCd, result.ZAI_CD ,result.TEKIN_KEI ));
						result.TGT_LEN      = UTL2.MRnd20( getYukaTeichakuTsugiteNagasa(    eTEI_TGT.VOID_SHITA_TGT, sCal.sLstConkyoCd, result.ZAI_CD ,result.TEKIN_KEI ));
						break;
				}
				// Both ends get the same anchorage, so TEI_LEN is twice the left value; the splice
				// count then depends on it.
				result.MIGI_TEI_LEN   = result.HIDARI_TEI_LEN;
				result.TEI_LEN        = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;              
				result.TGT_KASHO      = CalTsugiteKashoResult(result);                                         
			} else {
				// Openings subtract bars only by their plain length, so anchorage and splices are
				// zeroed.
				result.HIDARI_TEI_LEN = 0;
				result.MIGI_TEI_LEN   = 0;
				result.TEI_LEN        = 0;
				result.TGT_LEN        = 0;
				result.TGT_KASHO      = 0;
			}
		}
		/// <param name="eSw"></param>
		private void setVoidHokyokinData( eSW eSw )
		{
			int times;
			int iH, iRa;
			string sR;
			decimal dR, dSe;
			UdtKeisan Result;

			// Case 1 is short-side upper, 2 short-side lower, 3 long-side upper and 4 long-side
			// lower. Each bar runs along its own side, and its count comes from the other side's
			// length divided by the pitch.
			for( times = 1 ; times <= 4 ; times++ ){
				iH  = 0;
				sR = "";
				iRa = 0;
				dR = 0;

				switch( times ){
					case 1 :
						sR = UTL2.IsNullSpace(   V.TANPEN_UWA_HOKYO_ZAI_CD );
						iRa  = V.TANPEN_UWA_HOKYO_KEI ?? 0;
						dR = V.TANPEN_UWA_HOKYO_PITCH_METER ?? 0;
						dSe = UTL2.MRnd20( sCal.dUchiTanpen );
						if( dR != 0 ){
							// The span over pitch is rounded by M_Round and one end bar is added.
							// For example, 3.0 over a pitch of 0.2 gives 15 + 1 = 16 bars. A zero
							// pitch leaves the count at 0 and skips division.
							iH = (int)UTL2.M_Round( sCal.dUchiChohen / dR, 0, 1 ) + 1;
						}
						break;
					case 2 :
						sR = UTL2.IsNullSpace(   V.TANPEN_SHITA_HOKYO_ZAI_CD );
						iRa  = V.TANPEN_SHITA_HOKYO_KEI ?? 0;
						dR = V.TANPEN_SHITA_HOKYO_PITCH_METER ?? 0;
						dSe = UTL2.MRnd20( sCal.dUchiTanpen );
						if( dR != 0 ){
							iH = (int)UTL2.M_Round( sCal.dUchiChohen / dR, 0, 1 ) + 1;
						}
						break;
					case 3 :
						sR = UTL2.IsNullSpace(   V.CHOHEN_UWA_HOKYO_ZAI_CD );
						iRa  = V.CHOHEN_UWA_HOKYO_KEI ?? 0;
						dR = V.CHOHEN_UWA_HOKYO_PITCH_METER ?? 0;
						dSe = UTL2.MRnd20( sCal.dUchiChohen );
						if( dR != 0 ){
							iH = (int)UTL2.M_Round( sCal.dUchiTanpen / dR, 0, 1 ) + 1;
						}
						break;
					case 4 :
						sR = UTL2.IsNullSpace(   V.CHOHEN_SHITA_HOKYO_ZAI_CD );
						iRa  = V.CHOHEN_SHITA_HOKYO_KEI ?? 0;
						dR = V.CHOHEN_SHITA_HOKYO_PITCH_METER ?? 0;
						dSe = UTL2.MRnd20( sCal.dUchiChohen );
						if( dR != 0 ){
							iH = (int)UTL2.M_Round( sCal.dUchiTanpen / dR, 0, 1 ) + 1;
						}
						break;
					default:
						dSe = UTL2.MRnd20( sCal.dUchiChohen );
						break;
				}
				// A record is written only when material, diameter and pitch are all set, so unset
				// sides produce nothing.
				if( sR != "" && iRa != 0 && dR != 0 ){
					Result              = getYukaKeisanRrecord();
					Result.BUZAI_CD     = (int)eBUZAI_CD.TEKIN;
					Result.TEKIN_NM     = GetTekinNm( 9, 27 );
					Result.ZAI_CD       = sR;                        
					Result.TEKIN_KEI    = iRa;                       
					Result.TEKIN_LEN    = dSe;            
					Result.TEKIN_HON    = iH;                        
					Result.TEKIN_BAISU  = 1;                         
					// Anchorage and splice fields must be filled before SetCalcTekinTotalLen,
					// because the total is derived from them.
					setVoidHokyokinSwResult( times, eSw, Result );  
					Result.TEKIN_KASHO  = sCal.iKashoNot0;
					Result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen( Result );
					if( sCal.iSign < 0 ){
						Result.TEKIN_LEN *= sCal.iSign;
						Result.TEKIN_TOTAL_LEN *= sCal.iSign;
					}
					Result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Result.TEKIN_TOTAL_LEN);
					Result.PC_KBN_CD          = "0";                        
					Result.PC_KBN_CD_SUB      = "0";                        
					Result.TEKIN_SURYO        = SetCalcTekinSuryo(Result);  
					SetKeisanRecord( Result );
				}
			}
		}
		#endregion

		#region ｽﾗﾌﾞ 開口 -> ボイド集筋
		/// <summary>
		/// ｽﾗﾌﾞ 開口 -> ボイド集筋
		/// </summary>
		private void setVoidShukinData( eSW eSw )
		{
			int times;
			int times2;
			string sR;
			string sK;
			int iR;

			// 12 lines of 6 patterns each; each pattern may carry two bar sets, sent to
			// setVoidShukinSb one by one.
			for( times2 = 1 ; times2 <= 12 ; times2++ ){
				for( times = 1 ; times <= 6 ; times++ ){
					// The slab pass computes each name and caches it by line and pattern.
					if( eSw == eSW.ｽﾗﾌﾞ ){
						sK = getVoidTekinName( times2, times );
						sVName[times2, times] = sK;
					} else {
						// The opening pass reuses the first non-empty cached name of the same
						// line. Names therefore come from an earlier slab pass, and stay empty if
						// none ran.
						sK = "";
						for( iR = 1 ; iR <= 6 ; iR++ ){
							if( sVName[times2, iR] != "" && sVName[times2, iR] != null ){
								sK = sVName[times2, iR];
								break;
							}
						}
					}
					sR = UTL2.IsNullSpace( uVTLine[ times2 ].uPtn[ times ].sZai1 );
					iR = uVTLine[ times2 ].uPtn[ times ].iKei1;
					// A bar set is written only with a non-blank material and a nonzero diameter.
					if( sR != "" && iR != 0 ){
						setVoidShukinSb(eSw, sK, sR, iR, uVTLine[times2].uPtn[times].dTknLen, uVTLine[times2].uPtn[times].dTeiL1, uVTLine[times2].uPtn[times].dTeiR1, uVTLine[times2].uPtn[times].iHon1, uVTLine[times2].uPtn[times].dTgtKasho1, uVTLine[times2].uPtn[times].dTgtLen1);
					}
					sR = UTL2.IsNullSpace( uVTLine[ times2 ].uPtn[ times ].sZai2 );
					iR = uVTLine[ times2 ].uPtn[ times ].iKei2;
					if( sR != "" && iR != 0 ){
						setVoidShukinSb(eSw, sK, sR, iR, uVTLine[times2].uPtn[times].dTknLen, uVTLine[times2].uPtn[times].dTeiL2, uVTLine[times2].uPtn[times].dTeiR2, uVTLine[times2].uPtn[times].iHon2, uVTLine[times2].uPtn[times].dTgtKasho2, uVTLine[times2].uPtn[times].dTgtLen2);
					}
				}
			}
		}
		/// <param name="sTknNm"></param>
		/// <param name="sZai"></param>
		/// <param name="iKei"></param>
		/// <param name="dTknLen"></param>
		/// <param name="dTeiL"></param>
		/// <param name="dTeiR"></param>
		/// <param name="iHon"></param>
		/// <param name="dTgtKasho"></param>
		/// <param name="dTgtLen"></param>
		private void setVoidShukinSb( eSW eSw, string sTknNm, string sZai, int iKei, decimal dTknLen, decimal dTeiL, decimal dTeiR, int iHon, decimal dTgtKasho, decimal dTgtLen ){
			UdtKeisan Result;

			Result              = getYukaKeisanRrecord();
			Result.BUZAI_CD     = (int)eBUZAI_CD.TEKIN;
			Result.TEKIN_NM     = sTknNm;
			Result.ZAI_CD       = sZai;
			Result.TEKIN_KEI    = iKei;
			Result.TEKIN_LEN    = UTL2.MRnd20( dTknLen );
			// A slab keeps the computed anchorage and splice values; an opening zeroes them, so
			// only the plain length is subtracted.
			if( eSw == eSW.ｽﾗﾌﾞ ){
				Result.HIDARI_TEI_LEN = dTeiL;
				Result.MIGI_TEI_LEN   = dTeiR;
				Result.TGT_KASHO      = UTL2.MRnd20( dTgtKasho );
				Result.TGT_LEN        = UTL2.MRnd20( dTgtLen );
			} else {
				Result.HIDARI_TEI_LEN = 0;
				Result.MIGI_TEI_LEN   = 0;
				Result.TGT_KASHO      = 0;
				Result.TGT_LEN        = 0;
			}
			Result.TEI_LEN        = Result.HIDARI_TEI_LEN + Result.MIGI_TEI_LEN;              

			Result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen( Result ); 
			// Length and total are always multiplied by the sign, so opening records come out
			// negative and slab records keep their sign.
			Result.TEKIN_TOTAL_LEN *= sCal.iSign;
			Result.TEKIN_LEN *= sCal.iSign;
			Result.TEKIN_HON          = (int)UTL2.MRnd20((decimal)iHon);
			Result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(Result.TEKIN_TOTAL_LEN);
			Result.TEKIN_BAISU        = 1;                
			Result.TEKIN_KASHO        = sCal.iKashoNot0;
			Result.TEKIN_JURYO        = 0;                 
			Result.TEKIN_SURYO        = SetCalcTekinSuryo( Result );  
			Result.PC_KBN_CD          = "0";
			Result.PC_KBN_CD_SUB      = "0";
			SetKeisanRecord( Result );
		}
		#endregion

		#region ｽﾗﾌﾞ 開口 -> 斜めボイド -> ワイヤーメッシュ
		/// <summary>
		/// ｽﾗﾌﾞ＆開口_斜め形状
		/// </summary>
		/// <param name="dMenseki"></param>
		private void setYukaWiremeshRegist( decimal dMenseki )
		{
			UdtKeisan Result;
			Result              = getYukaKeisanRrecord();
			Result.BUZAI_CD     = (int)eBUZAI_CD.WIREMESH;
			Result.WIRE_CD      = Y.WIRE_CD;
			Result.WIRE_HON_1   = dMenseki;
			Result.WIRE_HON_2   = 1;         
			Result.WIRE_KASHO   = sCal.iKashoNot0;
			Result.WIRE_BAISU   = 1;                
			Result.WIRE_SURYO   = SetCalcWiremeshSuryo( Result );
			Result.PC_KBN_CD    = sCal.sPc;
			Result.PC_KBN_CD_SUB= sCal.sPcsb;
			SetKeisanRecord( Result );
		}
		/// <summary>
		/// ｽﾗﾌﾞ＆開口_斜め計算(開口の場合は、本数積算にマイナスして表示する)
		/// </summary>
		private void setYukaWiremeshData()
		{
			int iR;
			decimal workYtotalArea;

			// The signed mesh area, negative for openings, so an opening's mesh is deducted from
			// the total.
			workYtotalArea = sCal.iSign * sCal.dWM_CalW * sCal.dWM_CalL;

			if( workYtotalArea != 0 ){
				// A code that fails to parse becomes -99 and falls outside 4-6, so no mesh is
				// written.
				iR = UTL2.ConvStrToInt( Y.WIRE_CD, -99 );
				if( iR >= 4 && iR <= 6 ){
					//ｺﾝｸﾘｰﾄ強度210 and 300 and 400の場合出力
					if( workYtotalArea < 0 ){
						if( workYtotalArea < (-1) * tsusoku.GEN_TEKIN_KEISU ){
							setYukaWiremeshRegist(workYtotalArea);
						}
					} else if( workYtotalArea > 0 ){
						setYukaWiremeshRegist(workYtotalArea);
					}
				}
			}
		}
		#endregion

		#region 共通部分
		/// <summary>
		/// 鉄筋名称取得
		/// </summary>
		/// <param name="iTekinId"></param>
		private string getTekinName( int iTekinId )
		{
			// Looks up names in group 9; setVoidHabadomekinData passes 21 here.
			string s =  GetTekinNm( 9, iTekinId );
			return s;
		}
		#endregion
		#region メイン
		/// <summary>
		/// 【ｽﾗﾌﾞ開口】計算ﾒｲﾝ処理
		/// </summary>
		private void calTetsuYukaSbMain( int intRcPc )
		{
			// 対象範囲
			getRCPCKbn( sCal.sLstYukaShuKbn , intRcPc );

			// Setting X skips all slab bars and writes only notch reinforcement.
			if( UTL2.IsNullSpace( Y.SWE_KBN ) != "X" ){
				// ■スラブ集筋登録
				setCalYukaSyukinData( intRcPc );
				//------------------------------------------------[開口計算]
				// ■水平補強筋登録
				setTrussAndHabadomeData( intRcPc );
				// ■片持ち補強筋登録
				if( sCal.sLstYukaShuKbn != "5" || intRcPc != 1 ) {
					if( sCal.iSign > 0 ){
						setKatamochiHokyokinData();
					}
				}
				//------------------------------------------------[斜め計算]
				// ■受筋登録
				setUkekinData( intRcPc );

				// ■切り欠き登録
				setKaikoHokyokinData( intRcPc );

				// ■スラブ半地７目筋登録
				setSlabHanchiNanamekinData();

				// ■スラブ半地繋ぎ筋登録
				setSlabHanchiTunagikinData();
			} else {
				// ■切り欠き登録
				setKaikoHokyokinData( intRcPc );
			}
		}

		/// <summary>
		/// 【ｽﾗﾌﾞ開口】計算ﾒｲﾝ処理
		/// </summary>
		private void calTetsuVoidSbMain( int intRcPc )
		{
			// 内-外の計算用の数値調整
			setCalVoidLdata();

			// 対象範囲
			getRCPCKbn( sCal.sLstYukaShuKbn , intRcPc );

			//--------------------------------------［ﾗﾝﾀﾞﾑ計算］(定着，繋ぎ，集筋，馬出筋)
			if( sCal.iSign > 0 ){
				// The slab void path sets up the area buffer with 99 and checks types. It then
				// computes anchorage and splices, before the collected bars read those values from
				// uVTLine.
				setVoid_T_AreaBuf( 99 );
				chkCal_T_Type();
				setCal_T_Teichaku();
				setCal_T_Tugite();
				//--------------------------------------［集筋計算］
				setVoidShukinData( eSW.ｽﾗﾌﾞ );
				//--------------------------------------［馬出し計算］
				setVoidHabadomekinData();
				//--------------------------------------［補強計算］
				setVoidHokyokinData( eSW.ｽﾗﾌﾞ );
			// 開口計算開始
			} else {
				// Opening bars are computed only when the rounded inner area, short side times
				// long side, exceeds GEN_TEKIN_KEISU. Smaller openings go straight to the notch
				// step.
				if( UTL2.MRnd20( sCal.dUchiTanpen * sCal.dUchiChohen ) > tsusoku.GEN_TEKIN_KEISU ){
					setVoid_T_AreaBuf( sCal.iXAreaflg );
					chkCal_T_Type();
					// ■ボイド定着登録（ボイド定着筋と１スパン定着長である定着/継手筋は定着登録しない）
					setCal_T_Nagasa2();
					// --------------------------------------------［集筋計算］
					// ■ボイド集筋登録
					setVoidShukinData( eSW.開口 );   // 開口
					// --------------------------------------------［馬出し計算］
					setVoidHabadomekinData();
					// --------------------------------------------［補強計算］
					// ■ボイド補強登録
					setVoidHokyokinData( eSW.開口 );
				}

				// ■切り欠き登録
				if( H.KAIKO_HOKYO_HON_X > 0	&& H.KAIKO_HOKYO_HON_X != null ){
					// Each notch direction is written only for a positive non-null count, using
					// the rounded inner size on that axis as length.
					setKaikoHokyokinSb( H.KAIKO_HOKYO_HON_X, UTL2.MRnd20(H.UCHI_SUNPO_X_METER) );
				}
				if( H.KAIKO_HOKYO_HON_Y > 0  && H.KAIKO_HOKYO_HON_Y != null ){
					setKaikoHokyokinSb( H.KAIKO_HOKYO_HON_Y, UTL2.MRnd20(H.UCHI_SUNPO_Y_METER));
				}
				if( H.KAIKO_HOKYO_NANA > 0  && H.KAIKO_HOKYO_NANA != null ){
					// Diagonal notch bars are written with zero length.
					setKaikoHokyokinSb( H.KAIKO_HOKYO_NANA, 0);
				}
			}
		}
		#endregion
	}
}
