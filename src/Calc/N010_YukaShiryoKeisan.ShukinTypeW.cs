/*
 * Builds rebar tally records for column-head and column-foot main bars and adds them to the shared
 * _typYLall record. Patterns 3 and 4 walk the upper and lower column bar groups; pattern 4 also
 * walks the column-strip groups. Each group is split by diameter, and each diameter is handed to a
 * per-pattern Sb method. Each Sb method fills a UdtKeisan from getKeisanRrecord and computes bar
 * count, anchorage and joint values in a fixed order. It stops without recording anything when the
 * count is zero or null. setCalShukinSb2 is a separate path that also totals lengths and quantity,
 * then routes the result by bar count.
 */
using System.Collections.Generic;
using System.Web;

using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
	/// <summary>
	/// 計算ロジック：柱頭柱脚用 (ﾕｰｻﾞｰ資料集計算のみ)
	/// </summary>
	public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu {
		#region フィールド


		#endregion

		#region 主なメソッド

		///<summary>鉄筋集計過程における柱頭・柱脚主筋長さ以外の計算処理ﾊﾟﾀｰﾝ３</summary>
		private void setShukinTypeW3( ref _typYLall recYLall ) {
			// rec is only read here, for materials and diameters. sTekinName is written through
			// recYLall.uWS and passed from there to each call.
			_typWS rec = recYLall.uWS;

			//上柱中央筋
			recYLall.uWS.sTekinName = getTetsuUeShukinName( recYLall.uWS.iTanChoFlg );
			// A second diameter of 0 means the group has one diameter, recorded once as 大径 under
			// 径が1種類.
			if(rec.uUeChuo.iKei2 == 0) {
				setShukinTypeW3Sb( recYLall.uWS.sTekinName,
									rec.uUeChuo.sZai1,
									rec.uUeChuo.iKei1,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.上筋,
									ref recYLall );
			} else {
				// With two diameters the larger is sent first as 大径 and the other as 小径. A tie
				// takes this branch, so with 25 and 25, sZai1 is sent as 大径.
				if(rec.uUeChuo.iKei1 >= rec.uUeChuo.iKei2) {
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai1,
										rec.uUeChuo.iKei1,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai2,
										rec.uUeChuo.iKei2,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				} else {
					// Here iKei2 is the larger. With iKei1 = 22 and iKei2 = 25, sZai2 with 25 goes
					// as 大径, then sZai1 with 22 goes as 小径.
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai2,
										rec.uUeChuo.iKei2,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai1,
										rec.uUeChuo.iKei1,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				}
			}

			//下柱中央筋
			recYLall.uWS.sTekinName = getTetsuShitaShukinName( recYLall.uWS.iTanChoFlg );
			// The lower group repeats the same split with 下筋, after the name has been switched to
			// the lower-bar name.
			if(rec.uShitaChuo.iKei2 == 0) {
				setShukinTypeW3Sb( recYLall.uWS.sTekinName,
									rec.uShitaChuo.sZai1,
									rec.uShitaChuo.iKei1,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.下筋,
									ref recYLall );
			} else {
				if(rec.uShitaChuo.iKei1 >= rec.uShitaChuo.iKei2) {
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai1,
										rec.uShitaChuo.iKei1,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai2,
										rec.uShitaChuo.iKei2,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				} else {
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai2,
										rec.uShitaChuo.iKei2,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW3Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai1,
										rec.uShitaChuo.iKei1,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				}
			}
		}

		///<summary>計算処理ﾊﾟﾀｰﾝ４</summary>
		private void setShukinTypeW4( ref _typYLall recYLall ) {
			// Same flow as pattern 3, but each call also passes 中央 or 柱列 so the bar count can
			// differ between center and column-strip bars.
			_typWS rec = recYLall.uWS;

			//上柱中央筋
			recYLall.uWS.sTekinName = getTetsuUeShukinName( recYLall.uWS.iTanChoFlg );
			if(rec.uUeChuo.iKei2 == 0) {
				setShukinTypeW4Sb( recYLall.uWS.sTekinName,
									rec.uUeChuo.sZai1,
									rec.uUeChuo.iKei1,
									eTC_TYPE.中央,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.上筋,
									ref recYLall );
			} else {
				if(rec.uUeChuo.iKei1 >= rec.uUeChuo.iKei2) {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai1,
										rec.uUeChuo.iKei1,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai2,
										rec.uUeChuo.iKei2,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				} else {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai2,
										rec.uUeChuo.iKei2,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuo.sZai1,
										rec.uUeChuo.iKei1,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				}
			}

			//上柱柱列筋
			if(rec.uUeChuretsu.iKei2 == 0) {
				// The column-strip group sets no name of its own and reuses the upper-bar name set
				// before the center group.
				setShukinTypeW4Sb( recYLall.uWS.sTekinName,
									rec.uUeChuretsu.sZai1,
									rec.uUeChuretsu.iKei1,
									eTC_TYPE.柱列,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.上筋,
									ref recYLall );
			} else {
				if(rec.uUeChuretsu.iKei1 >= rec.uUeChuretsu.iKei2) {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuretsu.sZai1,
										rec.uUeChuretsu.iKei1,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuretsu.sZai2,
										rec.uUeChuretsu.iKei2,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				} else {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuretsu.sZai2,
										rec.uUeChuretsu.iKei2,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.上筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uUeChuretsu.sZai1,
										rec.uUeChuretsu.iKei1,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.上筋,
										ref recYLall );
				}
			}

			//下柱中央筋
			recYLall.uWS.sTekinName = getTetsuShitaShukinName( recYLall.uWS.iTanChoFlg );
			// Switching to the lower name here also covers the lower column-strip calls below,
			// which set no name of their own.
			if(rec.uShitaChuo.iKei2 == 0) {
				setShukinTypeW4Sb( recYLall.uWS.sTekinName,
									rec.uShitaChuo.sZai1,
									rec.uShitaChuo.iKei1,
									eTC_TYPE.中央,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.下筋,
									ref recYLall );
			} else {
				if(rec.uShitaChuo.iKei1 >= rec.uShitaChuo.iKei2) {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai1,
										rec.uShitaChuo.iKei1,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai2,
										rec.uShitaChuo.iKei2,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				} else {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai2,
										rec.uShitaChuo.iKei2,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuo.sZai1,
										rec.uShitaChuo.iKei1,
										eTC_TYPE.中央,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				}
			}

			//下柱柱列筋
			if(rec.uShitaChuretsu.iKei2 == 0) {
				setShukinTypeW4Sb( recYLall.uWS.sTekinName,
									rec.uShitaChuretsu.sZai1,
									rec.uShitaChuretsu.iKei1,
									eTC_TYPE.柱列,
									eTKN_KEI.径が1種類,
									eTKN_KEI.大径,
									eUD_FLG.下筋,
									ref recYLall );
			} else {
				if(rec.uShitaChuretsu.iKei1 >= rec.uShitaChuretsu.iKei2) {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuretsu.sZai1,
										rec.uShitaChuretsu.iKei1,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuretsu.sZai2,
										rec.uShitaChuretsu.iKei2,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				} else {
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuretsu.sZai2,
										rec.uShitaChuretsu.iKei2,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.大径,
										eUD_FLG.下筋,
										ref recYLall );
					setShukinTypeW4Sb( recYLall.uWS.sTekinName,
										rec.uShitaChuretsu.sZai1,
										rec.uShitaChuretsu.iKei1,
										eTC_TYPE.柱列,
										eTKN_KEI.径が2種類,
										eTKN_KEI.小径,
										eUD_FLG.下筋,
										ref recYLall );
				}
			}
		}

		///<summary>鉄筋集計過程における柱頭・柱脚主筋長さ以外の再計算処理ﾊﾟﾀｰﾝ１</summary>
		private void setShukinTypeW1Sb( string sTName, string sZai, int? iKei, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, eUD_FLG eUdfg, ref _typYLall recYLall ) {
			#region 初期設定

			// These are row selectors for the anchorage and joint-length calculations. In patterns
			// 1 and 2, 上筋 uses 6 and 14 and 下筋 uses 7 and 15.
			int iTypeTekinLen;			//定着長算出用引数１(算出行番)
			int iTypeTeiSS;				//定着長TEI_LEN引数２(算出行番)
			if(eUdfg == eUD_FLG.上筋) {
				iTypeTekinLen = 6;
				iTypeTeiSS = 14;
			} else {
				iTypeTekinLen = 7;
				iTypeTeiSS = 15;
			}

			#endregion

			// getKeisanRrecord supplies the base record from recYLall. The fields below overwrite
			// the ones that vary per bar group.
			UdtKeisan rec = getKeisanRrecord( recYLall );
			rec.BUZAI_CD = (int)eYST_BUZAIshu.柱頭柱脚;
			rec.TEKIN_NM = sTName;
			rec.ZAI_CD = sZai;
			rec.TEKIN_KEI = iKei;
			// TEKIN_LEN comes from getCalTeiLenCase1 rounded by MRnd20 and is computed without
			// sZai or iKei.
			rec.TEKIN_LEN = CommonUtility.MRnd20( this.getCalTeiLenCase1( recYLall ) );
			rec.TEKIN_HON = this.getCalShukinTekinHonCase20( eTekinShu, eTekinDS, eUdfg, recYLall );
			// A zero or null count from getCalShukinTekinHonCase20 ends the method here, so no
			// anchorage or joint values are computed and no record is added.
			if(rec.TEKIN_HON == 0 || null == rec.TEKIN_HON) {
				return;
			}
			// getCalShukinTeiLen receives rec by ref and may change it before TEI_LEN is set from
			// its rounded result.
			decimal dCalc = this.getCalShukinTeiLen( iTypeTekinLen, sZai, iKei, recYLall, ref rec );
			rec.TEI_LEN = CommonUtility.MRnd20( dCalc );
			// The joint-location row is fixed at 16 for both upper and lower bars. TEKIN_KEI,
			// TEKIN_LEN and TEI_LEN are read with .Value, so each must hold a value at this point.
			decimal dSS = this.getCalShukinTgtKasho( 16, rec.ZAI_CD, rec.TEKIN_KEI.Value, rec.TEKIN_LEN.Value, rec.TEI_LEN.Value, recYLall );
			// Only pattern 1 rounds the joint-location value with M_Round2 before storing it;
			// patterns 2 to 4 store it as returned.
			rec.TGT_KASHO = CommonUtility.M_Round2( dSS, 2, 0 );
			// TGT_LEN is computed from TGT_KASHO, so this step must come after it.
			rec.TGT_LEN = this.getCalShukinTgtLen( iTypeTeiSS, rec.TGT_KASHO, rec.ZAI_CD, rec.TEKIN_KEI, recYLall );
			// The record is handed to setYSTetsuKeisanGasRecord only once every value above is
			// set.
			this.setYSTetsuKeisanGasRecord( rec, ref recYLall );
		}

		///<summary>鉄筋集計過程における柱頭・柱脚主筋長さ以外の再計算処理ﾊﾟﾀｰﾝ２</summary>
		private void setShukinTypeW2Sb( string sTName, string sZai, int? iKei, eTC_TYPE ePit, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, eUD_FLG eUdfg, ref _typYLall recYLall ) {
			#region 初期設定

			int iTypeTekinLen;			//定着長算出用引数１(算出行番)
			int iTypeTeiSS;				//定着長TEI_LEN引数２(算出行番)
			if(eUdfg == eUD_FLG.上筋) {
				iTypeTekinLen = 6;
				iTypeTeiSS = 14;
			} else {
				iTypeTekinLen = 7;
				iTypeTeiSS = 15;
			}

			#endregion

			UdtKeisan rec = getKeisanRrecord( recYLall );
			rec.BUZAI_CD = (int)eYST_BUZAIshu.柱頭柱脚;
			rec.TEKIN_NM = sTName;
			rec.ZAI_CD = sZai;
			rec.TEKIN_KEI = iKei;
			rec.TEKIN_LEN = CommonUtility.MRnd20( this.getCalTeiLenCase1( recYLall ) );
			// Pattern 2 differs from pattern 1 in passing ePit to getCalShukinTekinHonCase21 and
			// in storing TGT_KASHO without rounding.
			rec.TEKIN_HON = this.getCalShukinTekinHonCase21( ePit, eTekinShu, eTekinDS, eUdfg, recYLall );
			if(rec.TEKIN_HON == 0 || null == rec.TEKIN_HON) {
				return;
			}
			decimal dCalc = this.getCalShukinTeiLen( iTypeTekinLen, sZai, iKei, recYLall, ref rec );
			rec.TEI_LEN = CommonUtility.MRnd20( dCalc );
			rec.TGT_KASHO = this.getCalShukinTgtKasho( 16, rec.ZAI_CD, rec.TEKIN_KEI.Value, rec.TEKIN_LEN.Value, rec.TEI_LEN.Value, recYLall );
			rec.TGT_LEN = this.getCalShukinTgtLen( iTypeTeiSS, rec.TGT_KASHO, rec.ZAI_CD, rec.TEKIN_KEI, recYLall );
			this.setYSTetsuKeisanGasRecord( rec, ref recYLall );
		}

		///<summary>鉄筋集計過程における柱頭・柱脚主筋長さ以外の再計算処理ﾊﾟﾀｰﾝ３</summary>
		private void setShukinTypeW3Sb( string sTName, string sZai, int? iKei, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, eUD_FLG eUdfg, ref _typYLall recYLall ) {
			#region 初期設定

			int iTypeTekinLen;			//定着長算出用引数１(算出行番)
			int iTypeTeiSS;				//定着長TEI_LEN引数２(算出行番)
			// Patterns 3 and 4 switch the anchorage row to 8 for 上筋 and 9 for 下筋, while the joint
			// rows stay at 14 and 15.
			if(eUdfg == eUD_FLG.上筋) {
				iTypeTekinLen = 8;
				iTypeTeiSS = 14;
			} else {
				iTypeTekinLen = 9;
				iTypeTeiSS = 15;
			}

			#endregion

			UdtKeisan rec = getKeisanRrecord( recYLall );
			rec.BUZAI_CD = (int)eYST_BUZAIshu.柱頭柱脚;
			rec.TEKIN_NM = sTName;
			rec.ZAI_CD = sZai;
			rec.TEKIN_KEI = iKei;
			rec.TEKIN_LEN = CommonUtility.MRnd20( this.getCalTeiLenCase1( recYLall ) );
			// As in patterns 1, 2 and 4, a zero or null bar count returns before anything is
			// recorded.
			rec.TEKIN_HON = this.getCalShukinTekinHonCase22( eTekinShu, eTekinDS, eUdfg, recYLall );
			if(rec.TEKIN_HON == 0 || null == rec.TEKIN_HON) {
				return;
			}
			decimal dCalc = this.getCalShukinTeiLen( iTypeTekinLen, sZai, iKei, recYLall, ref rec );
			rec.TEI_LEN = CommonUtility.MRnd20( dCalc );
			// TGT_KASHO is stored unrounded here, the same as in pattern 2.
			rec.TGT_KASHO = this.getCalShukinTgtKasho( 16, rec.ZAI_CD, rec.TEKIN_KEI.Value, rec.TEKIN_LEN.Value, rec.TEI_LEN.Value, recYLall );
			rec.TGT_LEN = this.getCalShukinTgtLen( iTypeTeiSS, rec.TGT_KASHO, rec.ZAI_CD, rec.TEKIN_KEI, recYLall );
			this.setYSTetsuKeisanGasRecord( rec, ref recYLall );
		}

		///<summary>鉄筋集計過程における柱頭・柱脚主筋長さ以外の再計算処理ﾊﾟﾀｰﾝ４</summary>
		private void setShukinTypeW4Sb( string sTName, string sZai, int? iKei, eTC_TYPE ePit, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, eUD_FLG eUDfg, ref _typYLall recYLall ) {
			#region 初期設定

			int iTypeTekinLen;			//定着長算出用引数１(算出行番)
			int iTypeTeiSS;				//定着長TEI_LEN引数２(算出行番)
			if(eUDfg == eUD_FLG.上筋) {
				iTypeTekinLen = 8;
				iTypeTeiSS = 14;
			} else {
				iTypeTekinLen = 9;
				iTypeTeiSS = 15;
			}

			#endregion

			UdtKeisan rec = getKeisanRrecord( recYLall );
			rec.BUZAI_CD = (int)eYST_BUZAIshu.柱頭柱脚;
			rec.TEKIN_NM = sTName;
			rec.ZAI_CD = sZai;
			rec.TEKIN_KEI = iKei;
			rec.TEKIN_LEN = CommonUtility.MRnd20( this.getCalTeiLenCase1( recYLall ) );
			// Pattern 4 shares getCalShukinTekinHonCase21 with pattern 2, so the center or
			// column-strip choice reaches the count. It uses the 8/9 anchorage rows of pattern 3.
			rec.TEKIN_HON = this.getCalShukinTekinHonCase21( ePit, eTekinShu, eTekinDS, eUDfg, recYLall );
			if(rec.TEKIN_HON == 0 || null == rec.TEKIN_HON) {
				return;
			}
			decimal dCalc = this.getCalShukinTeiLen( iTypeTekinLen, sZai, iKei, recYLall, ref rec );
			rec.TEI_LEN = CommonUtility.MRnd20( dCalc );
			// sZai and iKei are passed directly; they hold the same values as rec.ZAI_CD and
			// rec.TEKIN_KEI assigned above.
			rec.TGT_KASHO = this.getCalShukinTgtKasho( 16, sZai, iKei, rec.TEKIN_LEN.Value, rec.TEI_LEN.Value, recYLall );
			rec.TGT_LEN = this.getCalShukinTgtLen( iTypeTeiSS, rec.TGT_KASHO, rec.ZAI_CD, rec.TEKIN_KEI, recYLall );
			this.setYSTetsuKeisanGasRecord( rec, ref recYLall );
		}

		///<summary>計算処理ｻﾌﾞ</summary>
		private void setCalShukinSb2( string sTekinNm, string sZai, int iKei, int iTypeLen, int iTypeTei,
			int iTypeTgtKasho, int iTypeTgtLen, int iTypeHon, ref _typYLall recYLall ) {

			// Unlike the Sb methods, this path sets no BUZAI_CD and takes every row selector from
			// the caller. It computes the count after the lengths instead of using it to stop
			// early.
			UdtKeisan	rec = this.getKeisanRrecord( recYLall );
			rec.TEKIN_NM = sTekinNm;
			rec.ZAI_CD = sZai;
			rec.TEKIN_KEI = iKei;

			//ﾃﾝﾌﾟﾚｰﾄ５８「l1」
			rec.TEKIN_LEN = getCalShukinTekinLen( iTypeLen, sZai, iKei, recYLall );
			//ﾃﾝﾌﾟﾚｰﾄ５７「X」
			rec.TEI_LEN = CommonUtility.MRnd20( this.getCalShukinTeiLen( iTypeTei, sZai, iKei, recYLall, ref rec ) );

			//ﾃﾝﾌﾟﾚｰﾄ５９「l2」
			rec.TGT_KASHO = this.getCalShukinTgtKasho( iTypeTgtKasho, sZai, iKei, rec.TEKIN_LEN, rec.TEI_LEN, recYLall );
			// TGT_LEN uses the joint value just stored in TGT_KASHO, so the order of these two
			// steps matters.
			rec.TGT_LEN = this.getCalShukinTgtLen( iTypeTgtLen, rec.TGT_KASHO, sZai, iKei, recYLall );
			// SetCalcTekinTotalLen takes the whole record, so it must run after TEKIN_LEN,
			// TEI_LEN, TGT_KASHO and TGT_LEN are set.
			rec.TEKIN_TOTAL_LEN = this.SetCalcTekinTotalLen( rec );					//M_ZENTEI_LEN
			// getCalShukinTekinHon2 receives recYLall by ref and may update it while producing the
			// count.
			rec.TEKIN_HON = this.getCalShukinTekinHon2( iTypeHon, sZai, iKei, ref recYLall );
			//ﾃﾝﾌﾟﾚｰﾄ５８「l1」
			rec.TEIJAKU_KANSAN_LEN = this.CalTeijakuKanzanNagasa( rec.TEKIN_TOTAL_LEN );
			//ﾃﾝﾌﾟﾚｰﾄ６０「M」
			rec.TEKIN_SURYO = this.GetCalcTekinSuryoTM20( rec );				//GASSAN_W_TKN_SURYO

			// A nonzero count adds a detail row through setYSTknMeisaiTbl. A zero count instead
			// folds TEKIN_SURYO into the per-code totals held in lstYST. A null count compares as
			// not equal to 0 and so takes the detail branch.
			if(rec.TEKIN_HON != 0) {
				this.setYSTknMeisaiTbl( rec, ref recYLall );
			} else {
				// TEKIN_KEI and TEKIN_SURYO are read with .Value, so both must hold values
				// whenever this branch runs.
				this.setCalYSTotalMain( rec.ZAI_CD, rec.TEKIN_KEI.Value, rec.TEKIN_SURYO.Value, ref this.lstYST );		//計算結果をｺｰﾄﾞ別に集計する
			}
		}

		#endregion
	}
}
