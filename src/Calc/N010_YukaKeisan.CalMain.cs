/*
 * CalMain left-joins each import record in uYukaTori to its floor-plan and void records on BUI_CD,
 * KAI_SEQ and KIGO, then collects that record's breadth records flagged for aggregation. Each
 * breadth record goes through two passes: in the first, setCalInitData prepares sCal and the Main
 * routines run for each enabled measurement flag; in the second, the Other routines run for
 * records that have positive inner dimensions and no minus instruction. The records being worked
 * on are shared through the fields T, Y, V, H and P, so setCalInitData must run before any
 * calculation routine, and setYukaKeisanKyotu reads T, Y and V as they stand at that moment.
 */
using System;
using System.Data.Common;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;



namespace K_RC_SERVER.Calc {
	/// <summary>
	/// 床集計計算クラス
	/// </summary>
	public partial class N010_YukaKeisan : N000_KeisanKyotsu{

		#region 計算メイン
		/// <summary>
		/// 床集計計算
		/// </summary>
		/// <returns></returns>
		public override bool CalMain() {

			// This is a left outer join, so Y or V is null when there is no match, and several
			// matches multiply the rows; rows come out in INPUT_KBN, SEQ, KAI_SEQ order.
			var tori = ( from T in uYukaTori
						 orderby T.INPUT_KBN, T.SEQ, T.KAI_SEQ
						 join YL in keisanYuka on new { T.BUI_CD, T.KAI_SEQ, T.KIGO } equals new { YL.BUI_CD, YL.KAI_SEQ, YL.KIGO } into YUKA
						 join VL in keisanVoid on new { T.BUI_CD, T.KAI_SEQ, T.KIGO } equals new { VL.BUI_CD, VL.KAI_SEQ, VL.KIGO } into VOID
						 from Y in YUKA.DefaultIfEmpty()
						 from V in VOID.DefaultIfEmpty()
						 select new { T, Y, V } ).ToArray();

			foreach ( var g in tori ) {
				this.T = g.T;//取込データ
				this.Y = g.Y;//床伏図リストインデックス
				this.V = g.V;//Voidリストインデックス

				// Resetting to 0 makes the first breadth record of each import record take the
				// branch in setCalInitData that sets iHiroiID and starts P.
				iHiroiPInfo = 0;
				sGtFlg = "";

				// Keeps breadth records whose INPUT_KBN matches, whose PROOF_NO equals the import
				// SEQ and whose SHUKEI_FLG is "1", in SEQ order.
				var hiroi = ( from h in uYukaHiroi
							  orderby h.SEQ
							  where g.T.INPUT_KBN == h.INPUT_KBN
									&& g.T.SEQ == h.PROOF_NO
									&& CommonUtility.IsNullSpace( h.SHUKEI_FLG ) == "1"
							  select h ).ToArray();

				foreach ( var h in hiroi ) {
					//集計計算の共通部作成

					H = h;//集計の広さデータ
					
					setCalInitData();

					//集計計算　連続壁
					if ( bukenGaiyo.CON_KEISOKU_FLG == true ) {
						calConMain();
					}
					//集計計算　軸組
					if ( bukenGaiyo.WAKU_KEISOKU_FLG == true ) {
						calKataMain();
					}
					//集計計算　鉄筋
					if ( bukenGaiyo.TEKIN_KEISOKU_FLG == true ) {
						calTetsuMain();
					}

				}

				// setCalInitData is not called in this pass, so sCal still holds what the last
				// breadth record of the first pass left in it.
				foreach ( var h in hiroi ) {
					H = h;//集計の広さデータ
					//   MINUS_SHIJI <> '-' and UCHI_SUNPO_X_METER > 0 and UCHI_SUNPO_Y_METER > 0ならば様々な条件をチェック
					if ( CommonUtility.IsNullSpace( H.MINUS_SHIJI ) != "-" ) {
						if ( H.UCHI_SUNPO_X_METER > 0 && H.UCHI_SUNPO_Y_METER > 0 ) {

							//連続壁
							if ( bukenGaiyo.CON_KEISOKU_FLG == true ) {
								calConOther();
							}
							//軸組
							if ( bukenGaiyo.WAKU_KEISOKU_FLG == true ) {
								calKataOther();
							}
							//鉄筋
							if ( bukenGaiyo.TEKIN_KEISOKU_FLG == true ) {
								calTetsuOther();
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 床集計計算での垂直投影のKAI_SEQの値を計算して返す
		/// </summary>
		/// <param name="suichokuSuiheiKbn">水直水平区分</param>
		/// <returns></returns>
		int getYukaKaiSEQ( string suichokuSuiheiKbn ) {

			// If SHUKEI_KAI_SEQ is 0, the floor is taken from KAI_SEQ, lowered by one for kind "0"
			// above the first floor; for example, KAI_SEQ 3 with kind "0" gives 2, and KAI_SEQ 1
			// stays 1. A null SHUKEI_KAI_SEQ fails the test and returns 0.
			var kaiSeq = T.KAI_SEQ ?? 0;

			if ( T.SHUKEI_KAI_SEQ == 0 ) {
				return suichokuSuiheiKbn == "0" && kaiSeq > 1 ? kaiSeq - 1 : kaiSeq;
			}
			return T.SHUKEI_KAI_SEQ ?? 0;
		}

		/// <summary>
		/// 床集計計算の共通部作成(結果)
		/// </summary>
		/// <param name="result">計算後のレコード</param>
		private void setYukaKeisanKyotu( UdtKeisan result ) {
			result.BUI_CD = sCal.iLstShukeiBuiCd;                                       //部位コード //2100/step2
			result.SUICHOKU_SUIHEI_KBN = hanteiSuichokuSuihei( result.BUI_CD );     // 部位コードによって水直水平区分を決める
			result.KAI_SEQ = getYukaKaiSEQ( result.SUICHOKU_SUIHEI_KBN );           //階SEQ
			result.KIGO = T.KIGO;                                                       //記号
			result.PROOF_SEQ = T.SEQ;                                                   //取込ＳＥＱ
			result.TORI_NM = T.TORI_NM;                                                 //取込広さ名称
			result.TORI_RENSU = 1;                                                      //取込広さ連数
			result.TORI_BAISU = T.TORI_BAISU;                                           //取込広さ倍数
			result.SHIRYO_HIROI = 0;                                                    //資料広さ
			result.HIROI_YOSHI_NO = 4;                                                  //広さ表示ＮＯ
			// Falls back to the void record's flag when the import record has no floor-plan match.
			result.KIGO_PRINT_FLG = Y != null ? Y.KIGO_PRINT_FLG : V.KIGO_PRINT_FLG;    //記号印字フラグ
			result.SHUKEI_MOTO_BUI_CD = T.BUI_CD;                                       //集計元部位コード
			result.ID = iHiroiID;                                                       // 1階床構造ID
			result.KUTAI_KBN_CD = T.KUTAI_KBN_CD;                                       //工対区分コード
																						//1階床構造の構造土間フラグ、
			if ( Y == null ) {
				result.KOZO_DOMA_FLG = false;
			} else if ( Y.KOZO_DOMA_FLG == true ) {
				result.KOZO_DOMA_FLG = true;
			} else if ( T.KOZO_DOMA_SHIJI == "1" ) {
				result.KOZO_DOMA_FLG = true;
			} else {
				result.KOZO_DOMA_FLG = false;
			}
			result.KAI_SEQ_MOTO = T.KAI_SEQ;
		}

		/// <summary>
		///床集計計算の共通部を新規レコードにセットして返す
		/// </summary>
		/// <returns></returns>
		private UdtKeisan getYukaKeisanRrecord() {
			UdtKeisan result = GetNewKeisanRecord();
			setYukaKeisanKyotu( result );
			return result;
		}

		/// <summary>
		/// 1階床構造が寸法を持たない場合、その他のデフォルト設定
		/// </summary>
		private void setInitCurRecord() {
			// This changes the shared Y, so the "0" stays for later breadth records of the same
			// import record.
			if ( Y != null && CommonUtility.IsNullSpace( Y.KATA_SHIJI_KBN ) == "" ) {
				Y.KATA_SHIJI_KBN = "0";//型指示区分(未設定)
			}
		}

		/// <summary>
		/// 計算時に使用する変数の初期化
		/// </summary>
		private void setCalInitData() {
			//計算に使用する変数の初期化
			sCal = new typeCal();
			sCal.initMashi();//持ち出しデータを初期化

			// A nonzero value means an earlier breadth record of this import record has already
			// been prepared, and iHiroiID stays as the first record's ID.
			if ( iHiroiPInfo != 0 ) {
				//寸法があるもののみ
				if ( CommonUtility.IsNullSpace( H.MINUS_SHIJI ) != "-"
					&& H.UCHI_SUNPO_X_METER > 0
					&& H.UCHI_SUNPO_Y_METER > 0 ) {

					iHiroiPInfo = 1;

					// Blank form codes are filled from the previous dimensioned record; the filled
					// record then becomes the new P.
					if ( string.IsNullOrWhiteSpace( H.KATASHU_CD_SOKO ) ) {
						H.KATASHU_CD_SOKO = P.KATASHU_CD_SOKO;
					}
					if ( string.IsNullOrWhiteSpace( H.KATASHU_CD_UE ) ) {
						H.KATASHU_CD_UE = P.KATASHU_CD_UE;
					}
					if ( string.IsNullOrWhiteSpace( H.KATASHU_CD_SOKUMEN ) ) {
						H.KATASHU_CD_SOKUMEN = P.KATASHU_CD_SOKUMEN;
					}

					P = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy( H );

					setInitCurRecord();

					sCal.iKutaiKbnCd = T.KUTAI_KBN_CD ?? 0;
					// A null, zero or negative work division becomes 1.
					if ( sCal.iKutaiKbnCd <= 0 ) {
						sCal.iKutaiKbnCd = 1;
					}
				} else {
					// A record without dimensions leaves P and the work division unchanged.
					iHiroiPInfo = 2;
				}
			} else {
				//寸法を持たない広さは、計算に必要な情報のみ初期化
				iHiroiPInfo = 1;
				P = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy( H );
				setInitCurRecord();

				iHiroiID = H.ID;

				sCal.iKutaiKbnCd = T.KUTAI_KBN_CD ?? 0;
				if ( sCal.iKutaiKbnCd <= 0 ) {
					sCal.iKutaiKbnCd = 1;
				}
			}

			if ( V != null ) {
				//打ち出し（伏図がVoid）					
				sCal.bVoidFlg = true;      
			} else {                
				sCal.bVoidFlg = false;    
			}

			// Resolves the joined beam on each of the four sides, X1, X2, Y1 and Y2, into a
			// section and a width on sCal.
			setCalHariListindex( H.JOIN_BUI_MOJI_X_1, H.JOIN_KIGO_X_1, H.JOIN_SUNPO_X_1_METER.Value, T.KAI_SEQ.Value, out sCal.sHariS_X1, out sCal.dHarihaba_X1 );


			setCalHariListindex( H.JOIN_BUI_MOJI_X_2, H.JOIN_KIGO_X_2, H.JOIN_SUNPO_X_2_METER.Value, T.KAI_SEQ.Value, out sCal.sHariS_X2, out sCal.dHarihaba_X2 );

			setCalHariListindex( H.JOIN_BUI_MOJI_Y_1, H.JOIN_KIGO_Y_1, H.JOIN_SUNPO_Y_1_METER.Value, T.KAI_SEQ.Value, out sCal.sHariS_Y1, out sCal.dHarihaba_Y1 );

			setCalHariListindex( H.JOIN_BUI_MOJI_Y_2, H.JOIN_KIGO_Y_2, H.JOIN_SUNPO_Y_2_METER.Value, T.KAI_SEQ.Value, out sCal.sHariS_Y2, out sCal.dHarihaba_Y2 );


			// Missing calculation conditions default to false or 0.
			sCal.bKYukaGasatsuFlg = keisanJoken.YUKA_GASATSU_FLG ?? false;

			sCal.iKYukaGasatsuKei = keisanJoken.YUKA_GASATSU_KEI ?? 0;
			sCal.bKSobanGasatsuFlg = keisanJoken.SOBAN_GASATSU_FLG ?? false;
			sCal.iKSobanGasatsuKei = keisanJoken.SOBAN_GASATSU_KEI ?? 0;

			setCalInitDataB();

			//打ち出し（非Void）

			if ( !sCal.bVoidFlg ) {
				setSlbUchinoriSnpo();

				// The haunch spans stay 0 unless iSign is positive and the floor type is "1" or
				// "7".
				sCal.dHanchiTanpen = 0;
				sCal.dHanchiChohen = 0;

				if ( sCal.iSign > 0 ) {
					switch ( CommonUtility.IsNullSpace( Y.YUKA_SHUBETSU_KBN ) ) {
					case "1":
					case "7":
						if ( Y.TANPEN_HANCHI_SEI_METER > 0 && Y.CHOHEN_HANCHI_SEI_METER > 0 ) {
							// The short-side span loses the long-side haunch length at both ends;
							// for example, an inner short side of 4.0 with a haunch length of 0.3
							// gives 3.4.
							sCal.dHanchiTanpen = sCal.dUchiTanpen - Y.CHOHEN_HANCHI_LEN_METER.Value * 2;
							sCal.dHanchiChohen = sCal.dUchiChohen;
						} else {
							sCal.dHanchiTanpen = sCal.dUchiTanpen;
							sCal.dHanchiChohen = sCal.dUchiChohen;
						}
						break;
					}
				}
			} else {
				//打ち出し（Void）
				setVoidUchinoriSnpo();
			}
		}
		#endregion

	}
}
