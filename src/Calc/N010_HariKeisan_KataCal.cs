/*
 * Builds calculation records for the partial class N010_HariKeisan from the fields of L, H and T
 * and the shared sCal and sCal2 values: one grout record, up to four "other concrete" records, and
 * a series of KATA records. calKataMain runs the KATA steps in a fixed order and skips all but
 * setCalKoguchiKataData when HARI_SHUBETSU_KBN is "5". setCalKataKihonData works out a width and
 * length for each face and passes them to setCalKataKihonDataSb or setCalKataJointDataSb. Those
 * two fill a record from getHariKeisanRrecord and store it with SetKeisanRecord. The width helpers
 * return decimals built from dHarisei, slab and wall thicknesses and the 0-or-1 flags from
 * getKataSlabToriaiN and getKataSobanToriaiM. Because setCalKataKihonDataSb copies the PC codes
 * from sCal2, setPCkbn or setPCKbn_PC must run before each call.
 */
using System;
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	public partial class N010_HariKeisan
		: N000_KeisanKyotsu
	{
		/// <summary>
		/// グラウト情報計算
		/// 2013/06/06  
		/// </summary>
		private void setGroutData()
		{
			//------------------------------------
			// 梁種別区分が"2", "3" 以外は計算しない
			//------------------------------------
			var sSB = CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN);
			// Only the codes "2" and "3" go on; any other value returns without writing a grout
			// record.
			if ((sSB != "2") && (sSB !="3"))
			{
				return;
			}

			// ナミ板数
			Int32 iHa = 0;
			// iHa is 1 when either side code is "F" and 2 otherwise, and it multiplies KASHO
			// below.
			if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
			{
				iHa = 1;
			}
			else
			{
				iHa = 2;
			}

			UdtGrout udtGrout = GetNewGroutRecord();
			// A null or zero KUTAI_KBN_CD becomes 1; any other value is copied as is.
			udtGrout.KUTAI_KBN_CD = (H.KUTAI_KBN_CD ?? 0) == 0 ? 1 : H.KUTAI_KBN_CD;
			udtGrout.BUI_CD = H.BUI_CD;
			udtGrout.KAI_SEQ = L.KAI_SEQ;

			// KAI_SEQ is lowered by one unless it is already 1, so 1 and 2 both give 1 and 5 gives
			// 4.
			if (udtGrout.KAI_SEQ != 1)
			{
				udtGrout.KAI_SEQ = udtGrout.KAI_SEQ - 1;
			}
			udtGrout.KIGO = H.KIGO;

			udtGrout.TORI_NM = T.TORI_NM;
			// X_SUNPO and Y_SUNPO scale the width and dHarisei by 1000 (0.45 becomes 450). MENSEKI
			// is their product before scaling, passed through MRnd20, so 0.45 × 0.9 gives 0.405
			// before rounding.
			udtGrout.X_SUNPO = (L.HARI_HABA_METER ?? 0) * 1000.0M;
			udtGrout.Y_SUNPO = this.sCal.dHarisei * 1000.0M;
			udtGrout.MENSEKI = CommonUtility.MRnd20((L.HARI_HABA_METER ?? 0) * this.sCal.dHarisei);
			// GROUT_ATSU and SURYO are stored as 0 here.
			udtGrout.GROUT_ATSU = 0;
			// Missing HARI_SU or TORI_BAISU counts as 0. For example, with no "F" side, 3 pieces
			// and factor 2, KASHO is 2 × 3 × 2 = 12.
			udtGrout.KASHO = iHa * (H.HARI_SU ?? 0) * (T.TORI_BAISU ?? 0);
			udtGrout.SURYO = 0;
			udtGrout.ID = H.ID;

			this.SetGroutRecord(udtGrout);
		}

        
		/// <summary>
		/// その他コンクリートの計算
		/// 2013/03/26
		/// </summary>
		private void calConOther()
		{
			// その他４括分チェック
			for (int iCntConSet = 1; iCntConSet <= 4; iCntConSet++)
			{
				// 括弧項目
				string _Depth = @"W";
				// Each pass builds a new dictionary under the keys "W", "H" and "L", which
				// CalOtherCon receives together with the expression strings.
				string _Height = @"H";
				string _length = @"L";

				// 計算値を設定、ここは、計算してあるのを使う。
				Dictionary<string, decimal> dValue = new Dictionary<string, decimal>();
				// HARI_HABA_METER and HARI_SEI_METER must hold values here, because .Value on an
				// empty nullable throws InvalidOperationException.
				dValue.Add(_Depth, L.HARI_HABA_METER.Value);          // 幅
				dValue.Add(_Height, L.HARI_SEI_METER.Value);          // 成
				dValue.Add(_length, sCal.dHariLen);                   // 長さ

                string sMinusShiji = "";
                string sTakasaShiki = "";
                string sHabaShiki = "";
                string sLenShiki = "";
                // Each of the four sets gets its own record, so values from one set never carry
                // into the next.
                UdtKeisan udtKeisan = getHariKeisanRrecord();
				// 項目設定
				switch (iCntConSet)
				{
					// Each case copies the strength code, count and the four expression strings of
					// one HOKA_n set.
					case 1:
						udtKeisan.CON_KYODO_CD = L.HOKA_1_CON_KYODO_CD;
                        sMinusShiji = L.HOKA_1_CON_MINUS_SHIJI;
                        sTakasaShiki = L.HOKA_1_CON_TAKASA_SHIKI;
                        sHabaShiki = L.HOKA_1_CON_HABA_SHIKI;
                        sLenShiki = L.HOKA_1_CON_LEN_SHIKI;
                        udtKeisan.CON_KASHO = L.HOKA_1_CON_KASHO;
						break;
					case 2:
                        udtKeisan.CON_KYODO_CD = L.HOKA_2_CON_KYODO_CD;
                        sMinusShiji = L.HOKA_2_CON_MINUS_SHIJI;
                        sTakasaShiki = L.HOKA_2_CON_TAKASA_SHIKI;
                        sHabaShiki = L.HOKA_2_CON_HABA_SHIKI;
                        sLenShiki = L.HOKA_2_CON_LEN_SHIKI;
                        udtKeisan.CON_KASHO = L.HOKA_2_CON_KASHO;
						break;
					case 3:
                        udtKeisan.CON_KYODO_CD = L.HOKA_3_CON_KYODO_CD;
                        sMinusShiji = L.HOKA_3_CON_MINUS_SHIJI;
                        sTakasaShiki = L.HOKA_3_CON_TAKASA_SHIKI;
                        sHabaShiki = L.HOKA_3_CON_HABA_SHIKI;
                        sLenShiki = L.HOKA_3_CON_LEN_SHIKI;
                        udtKeisan.CON_KASHO = L.HOKA_3_CON_KASHO;
						break;
					case 4:
                        udtKeisan.CON_KYODO_CD = L.HOKA_4_CON_KYODO_CD;
                        sMinusShiji = L.HOKA_4_CON_MINUS_SHIJI;
                        sTakasaShiki = L.HOKA_4_CON_TAKASA_SHIKI;
                        sHabaShiki = L.HOKA_4_CON_HABA_SHIKI;
                        sLenShiki = L.HOKA_4_CON_LEN_SHIKI;
                        udtKeisan.CON_KASHO = L.HOKA_4_CON_KASHO;
						break;
				}
                // TORI_BAISU must also be non-null here, and the value returned by retZeroToOne
                // must not be empty either.
                udtKeisan.CON_BAISU = retZeroToOne(T.TORI_BAISU.Value).Value;

                // 部材判別用文字列に梁を設定
                setPCkbn(L.HARI_SHUBETSU_KBN, 1);
                
                // 補正式入力値のみ選択
				if( !string.IsNullOrEmpty(sTakasaShiki) )
                {
                    // その他縦用の計算
                    CalOtherCon(udtKeisan, dValue, sMinusShiji, sTakasaShiki, sHabaShiki, sLenShiki);
                    // 計算結果記録
                    SetKeisanRecord(udtKeisan);
				}
			}
		}

		/// <summary>
		/// 型枠部材計算
		/// </summary>
		private void calKataMain()
		{
			// 梁種別区分が"5"以外の場合は実行
			if (CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN) != "5")
			{
				// When the code is not "5", these nine steps run in this order, all reading the
				// same L, H, sCal and sCal2 state. setCalKoguchiKataData after the if runs for
				// every code, including "5".
				setCalKataKihonData();            // 基本型枠計算
				setCalKataTanbuFutaData();        // 端部蓋物型枠計算
				setCalKataSSKmHanchiMashiData();
				setCalKataSSHakoHanchiSentanData();
				setCalKataHakoHanchiSentanData();
				setCalKataKBJoinZGData();
				setCalKataHakoHanchiSentanData2();
				setCalKataMashiuchiMinusData();
				calKataOther();                      // その他型枠計算
			}

			// 小口型枠
			setCalKoguchiKataData();
		}

		/// <summary>
		/// 基本型枠計算
		/// </summary>
		private void setCalKataKihonData()
		{
			// sZai, dw and dl are reused for each face in turn; each value is set just before the
			// record that uses it.
			string sZai;
			decimal dw;
			decimal dl;

			//---------------------------------------------------
			// 荷重作用側面と反対側面と床付けがすべて未入力の場合
			//---------------------------------------------------
			if ((CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_1) == "") &&
				(CommonUtility.IsNullSpace(H.KATASHU_CD_SOKUMEN_2) == "") &&
				(CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) == ""))
			{
                // 部材判別用文字列に梁を設定
                setPCkbn(L.HARI_SHUBETSU_KBN, 1);

                // When all three face codes are empty, L.KATASHU_CD is used for a single combined
                // width from getKatawakuWidth. The length is the total length minus the joint
                // length, so 6.0 − 0.5 gives 5.5.
                dw = getKatawakuWidth(1);
                dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);
                setCalKataKihonDataSb(L.KATASHU_CD, dw, dl);

				// For code "3", a second record is written after setPCkbn(..., 2), so it carries
				// the PC codes for the second pass and a width from getKatawakuWidth(2).
				if (L.HARI_SHUBETSU_KBN == "3")
				{
                    // 部材判別用文字列に地中梁を設定
                    setPCkbn(L.HARI_SHUBETSU_KBN, 2);

                    dw = getKatawakuWidth(2);
					dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);
                    setCalKataKihonDataSb(L.KATASHU_CD, dw, dl);
				}

				// Joint records are written only for a positive joint length, mirroring the one or
				// two records above.
				if (sCal.dJointL > 0)
				{
					setCalKataJointDataSb(L.KATASHU_CD, getKatawakuWidth(1));

					if (L.HARI_SHUBETSU_KBN == "3")
					{
						setCalKataJointDataSb(L.KATASHU_CD, getKatawakuWidth(2));
					}
				}
				// This return keeps the per-face path below from also running.
				return;
			}

			// iN and iM are 0-or-1 flags for face 1; they are computed again for face 2 and once
			// more in the joint block.
			var iN = getKataSlabToriaiN(1);
			var iM = getKataSobanToriaiM(1);

			//-------------------------
			// 荷重作用側面の計算
			//-------------------------
            // 部材判別用文字列に梁を設定
            setPCkbn(L.HARI_SHUBETSU_KBN, 1);

			// The face's own code and L.KATASHU_CD both go to getCalKatashuCd, which returns the
			// material code for the record.
			string sSokumenZai1 = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
			dw = getCalKata1MenWidth(1, iN, iM, 1);
			dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);

            // 梁木型計算のみ
            setCalKataKihonDataSb(sSokumenZai1, dw, dl);

			// For code "3", the same face gets a second record using iShori 2 and the PC codes set
			// for pass 2.
			if (L.HARI_SHUBETSU_KBN == "3")
			{
                // 部材判別用文字列に地中梁を設定
                setPCkbn(L.HARI_SHUBETSU_KBN, 2);

				var sTikkyyu = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);
				dw = getCalKata1MenWidth(2, iN, iM, 1);
				dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);

                // 地中梁木型計算のみ
                setCalKataKihonDataSb(sTikkyyu, dw, dl);
			}

			//-------------------------
			// 反対側面の計算
			//-------------------------
			iN = getKataSlabToriaiN(2);
			// The flags are recomputed with intKbn 2, so iNShiji or iMShiji equal to 2 or 3 switch
			// them on for this face.
			iM = getKataSobanToriaiM(2);


			// 部材判別用文字列に梁を設定
            setPCkbn(L.HARI_SHUBETSU_KBN, 1);

			string sHansoku = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
			dw = getCalKata1MenWidth(1, iN, iM, 2);
			dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);

            // 梁木型計算のみ
            setCalKataKihonDataSb(sHansoku, dw, dl);

			if (L.HARI_SHUBETSU_KBN == "3")
			{
                // 部材判別用文字列に地中梁を設定
                setPCkbn(L.HARI_SHUBETSU_KBN, 2);

				string sTikkyyu = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);
				dw = getCalKata1MenWidth(2, iN, iM, 2);
				dl = CommonUtility.MRnd20(sCal.dHariLen - sCal.dJointL);

                // 地中梁木型計算のみ
                setCalKataKihonDataSb(sTikkyyu, dw, dl);
			}

			//-------------
			// 床付けの計算
			//-------------
			if (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != "0")
			{
				// blFlg decides whether the KATASHU_CD_SOKO record is written at all.
				var blFlg = false;

				// For the keys "G" and "B", setPCKbn_PC supplies the PC codes, and the record is
				// written even if KATASHU_CD_SOKO is empty.
				switch (sCal.sHariBuiCdToBuiMoji)
				{
					case "G":
					case "B":
						setPCKbn_PC();
						blFlg = true;
						break;

					default:
						break;
				}

				// For any other key, the record is written only when KATASHU_CD_SOKO is non-empty,
				// with both PC codes forced to "0".
				if (!blFlg && (CommonUtility.IsNullSpace(H.KATASHU_CD_SOKO) != ""))
				{
					sCal2.sPc = "0";
					sCal2.sPcsb = "0";
					blFlg = true;
				}

				if (blFlg)
				{
					// The width is the full HARI_HABA_METER, and the length comes from
					// getCalSokoKataLen for the same key.
					sZai = getCalKatashuCd(H.KATASHU_CD_SOKO, L.KATASHU_CD);
					dw = L.HARI_HABA_METER ?? 0;
					dl = getCalSokoKataLen(1, sCal.sHariBuiCdToBuiMoji);

					setCalKataKihonDataSb(sZai, dw, dl);
				}
			}

			//------------------------
			// 継手分の型枠計算があるか
			//------------------------
			if (sCal.dJointL > 0)
			{
				// The flags are computed again because iN and iM still hold the face-2 values from
				// above.
				iN = getKataSlabToriaiN(1);
				iM = getKataSobanToriaiM(1);
				sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_1, L.KATASHU_CD);

				dw = getCalKata1MenWidth(1, iN, iM, 1);
                setCalKataJointDataSb(sZai, dw);
				if (L.HARI_SHUBETSU_KBN == "3")
				{
					dw = getCalKata1MenWidth(2, iN, iM, 1);

                    setCalKataJointDataSb(sZai, dw);
				}

				iN = getKataSlabToriaiN(2);
				iM = getKataSobanToriaiM(2);
				sZai = getCalKatashuCd(H.KATASHU_CD_SOKUMEN_2, L.KATASHU_CD);

				dw = getCalKata1MenWidth(1, iN, iM, 2);
                setCalKataJointDataSb(sZai, dw);
				if (L.HARI_SHUBETSU_KBN == "3")
				{
					dw = getCalKata1MenWidth(2, iN, iM, 2);

                    setCalKataJointDataSb(sZai, dw);
				}

				sZai = getCalKatashuCd(H.KATASHU_CD_SOKO, L.KATASHU_CD);
				dw = L.HARI_HABA_METER ?? 0;
				// These lines also leave sCal2 at "0" for the steps that follow. The joint record
				// takes "0" in any case, since setCalKataJointDataSb sets its own codes.
				sCal2.sPc = "0";
				sCal2.sPcsb = "0";

                setCalKataJointDataSb(sZai, dw);
			}
		}

		/// <summary>
		/// ｽﾗﾌﾞ対梁トリアイ
		/// </summary>
		/// <param name="intKbn"></param>
		/// <returns></returns>
		private int getKataSlabToriaiN(int intKbn)
		{
			// Returns 1 only when iNShiji equals intKbn or 3, the slab thickness is non-zero and
			// sCal.iN is at least 1; otherwise it returns 0. For example, iNShiji 3, thickness
			// 0.15 and iN 2 give 1 for both faces, because the result is capped at 1.
			int iWksN = 0;

			if ((sCal.iNShiji == intKbn) || (sCal.iNShiji == 3))
			{
				if ((sCal.dSlabAtsuMeter != 0) && (sCal.iN >= 1))
				{
					iWksN = 1;
				}
			}

			return iWksN;
		}

		/// <summary>
		/// 壁対梁トリアイ
		/// </summary>
		/// <param name="intKbn"></param>
		/// <returns></returns>
		private int getKataSobanToriaiM(int intKbn)
		{
			// Uses the same rule as getKataSlabToriaiN, applied to iMShiji, dSobanAtsuMeter and
			// sCal.iM.
			int iWksM = 0;

			if ((sCal.iMShiji == intKbn) || (sCal.iMShiji == 3))
			{
				if ((sCal.dSobanAtsuMeter != 0) && (sCal.iM >= 1))
				{
					iWksM = 1;
				}
			}

			return iWksM;
		}

		/// <summary>
		/// 基本型枠部材計算1メンのみを行うメソッド
		/// </summary>
		/// <param name="sZai"></param>
		/// <param name="dw"></param>
		/// <param name="dl"></param>
		private void setCalKataKihonDataSb(string sZai, decimal dw, decimal dl)
		{
            #region 設定

            // 計算結果テーブルのデータセット取得
            UdtKeisan udtKeisan = this.getHariKeisanRrecord();
            // BUZAI_CD 2 and WAKU_SHIKIBETSU 0 are fixed for every record made here.
            udtKeisan.BUZAI_CD = 2;
            udtKeisan.WAKU_SHIKIBETSU = 0;
            udtKeisan.KATASHU_CD = sZai;
            udtKeisan.WAKU_HABA = dw;
            udtKeisan.WAKU_LEN = dl;
            // A null HARI_SU gives a count of 0. WAKU_SURYO is computed from the record filled so
            // far, so it must come after width, length, count and factor are set.
            udtKeisan.WAKU_KASHO = H.HARI_SU ?? 0;
            udtKeisan.WAKU_BAISU = T.TORI_BAISU;
            // 型枠面積、型枠数量
            udtKeisan.WAKU_SURYO = SetCalcWakuSuryo(udtKeisan);
            // The PC codes come from whatever setPCkbn, setPCKbn_PC or a direct assignment last
            // left in sCal2.
            udtKeisan.PC_KBN_CD = sCal2.sPc;	            // PC区分コード
            udtKeisan.PC_KBN_CD_SUB = sCal2.sPcsb;	        // PC区分コード(ｻﾌﾞ)

            #endregion

            #region 実行

            // 型枠計算取得記録
            this.SetKeisanRecord(udtKeisan);

            #endregion
        }

		/// <summary>
		/// 基本型枠部材の継手型枠計算を1メンのみ行うメソッド
		/// </summary>
		/// <param name="sZai"></param>
		/// <param name="dw"></param>
		private void setCalKataJointDataSb(string sZai, decimal dw)
		{
            #region 設定

            // 計算結果テーブルのデータセット取得
            UdtKeisan udtKeisan = this.getHariKeisanRrecord();
            udtKeisan.BUZAI_CD = 2;
            udtKeisan.WAKU_SHIKIBETSU = 0;
            udtKeisan.KATASHU_CD = sZai;
            udtKeisan.WAKU_HABA = dw;
            // The length is always the joint length, rounded through MRnd20, whatever length the
            // caller used for the face itself.
            udtKeisan.WAKU_LEN = CommonUtility.MRnd20(sCal.dJointL);
            udtKeisan.WAKU_KASHO = H.HARI_SU ?? 0;
            udtKeisan.WAKU_BAISU = T.TORI_BAISU;
            // 型枠面積、型枠数量
            udtKeisan.WAKU_SURYO = SetCalcWakuSuryo(udtKeisan);

            // PC区分コード、区分コード(ｻﾌﾞ)
            udtKeisan.PC_KBN_CD = "0";
            // Joint records always carry "0" PC codes, whatever sCal2 holds.
            udtKeisan.PC_KBN_CD_SUB = "0";

            #endregion

            #region 実行

            // 型枠計算取得記録
            this.SetKeisanRecord(udtKeisan);

            #endregion
        }

		/// <summary>
		/// 型枠幅計算
		/// </summary>
		/// <param name="iShori"></param>
		/// <returns></returns>
		private decimal getKatawakuWidth(int iShori)
		{
            #region 設定

            // 返却用
            decimal rst = 0;
            // The trimmed code picks the rule; the result combines both faces in a single width.
            string sBui = CommonUtility.IsNullSpace(L.HARI_SHUBETSU_KBN);

            #endregion

            switch (sBui)
            {
                #region 梁

                case "2":
					// Code "2": twice dHarisei plus the width, plus HANCHI_SEI_METER when either
					// side is "F". For example, 0.8 × 2 + 0.4 = 2.0, or 2.2 with an "F" side and
					// 0.2.
					rst = sCal.dHarisei * 2 + (L.HARI_HABA_METER ?? 0);

					if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
					{
						rst += (L.HANCHI_SEI_METER ?? 0);
                    }
					break;

				#endregion

				#region 地中梁

				case "3":
					// Code "3" with getRcOrPcInfo equal to 1. If either per-side PC slab thickness
					// is set, both are subtracted from twice dTopconAtsum, with a missing one
					// counted as 0: 0.3 × 2 − 0.15 = 0.45.
					if (getRcOrPcInfo(L.HARI_SHUBETSU_KBN, iShori) == 1)
					{
                        // PCの場合
						if (sCal.ddHFPCSlabAtsuL != null || sCal.ddHFPCSlabAtsuR != null)
						{
                            rst = (sCal.dTopconAtsum * 2) - (sCal.ddHFPCSlabAtsuL ?? 0) - (sCal.ddHFPCSlabAtsuR ?? 0);
						}
						else
						{
                            // Here sCal.iN itself is multiplied in, not the 0-or-1 flag.
                            rst = (sCal.dTopconAtsum * 2) - sCal.dSlabAtsuMeter * sCal.iN;
						}
					}
					else
					{
						// Otherwise twice dHarisei plus the width minus twice dTopconAtsum, with
						// the same "F" addition.
						rst = (sCal.dHarisei * 2) + (L.HARI_HABA_METER ?? 0) - (sCal.dTopconAtsum * 2);

						if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
						{
							rst += (L.HANCHI_SEI_METER ?? 0);
						}
					}
					break;

				#endregion

				// その他の場合
				default:

                    #region 共通処理

                    // Other codes start from twice dHarisei minus slab thickness × iN, adding
                    // HANCHI_SEI_METER for an "F" side. The key "FB" or "FG" then subtracts wall
                    // thickness × iM, "B" or "G" adds the width, and any other key changes
                    // nothing.
                    rst = sCal.dHarisei * 2;

					if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
					{
						rst += (L.HANCHI_SEI_METER ?? 0) - (sCal.dSlabAtsuMeter * sCal.iN);

                        #region 床付けが地中梁の場合は計算幅にいれる

                        switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "FB":
							case "FG":
								rst -= (sCal.dSobanAtsuMeter * sCal.iM);
								break;

							case "B":
							case "G":
								rst += (L.HARI_HABA_METER ?? 0);
								break;
						}

                        #endregion
                    }
					else
					{
						rst -= sCal.dSlabAtsuMeter * sCal.iN;

                        #region 床付けが地中梁の場合は計算幅にいれる

                        switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "FB":
							case "FG":
								rst -= (sCal.dSobanAtsuMeter * sCal.iM);
								break;

							case "B":
							case "G":
								rst += (L.HARI_HABA_METER ?? 0);
								break;
						}

                        #endregion
                    }

                    #endregion

                    break;
            }

			return rst;
		}

		/// <summary>
		/// 基本型枠用計算
		/// </summary>
		/// <param name="iShori"></param>
		/// <param name="iN"></param>
		/// <param name="iM"></param>
		/// <param name="iMen"></param>
		/// <returns></returns>
		private decimal getCalKata1MenWidth(int iShori, int iN, int iM, int iMen)
		{
			decimal dw = 0;

            decimal dSlabAtsu;
			decimal dSobanAtsu;

            // Returns the width of one face: iMen 1 uses the L-side values and iMen 2 the R-side
            // values.
            switch (L.HARI_SHUBETSU_KBN)
			{
				#region  梁

				case "2":
					// Code "2": one dHarisei, plus HANCHI_SEI_METER for an "F" side.
					dw = sCal.dHarisei;

					if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
					{
						dw += (L.HANCHI_SEI_METER ?? 0);
                    }
					break;

					#endregion

				#region 地中梁

				case "3":
					if (getRcOrPcInfo(L.HARI_SHUBETSU_KBN, iShori) == 1)
					{
						// PC
						if ((sCal.ddHFPCSlabAtsuL != null) || (sCal.ddHFPCSlabAtsuR != null))
						{
							// A face whose own PC slab thickness is null gets the full
							// dTopconAtsum, even when the other side has a value.
							if ((iMen == 1) && (sCal.ddHFPCSlabAtsuL != null))
							{
								dw = sCal.dTopconAtsum - (sCal.ddHFPCSlabAtsuL ?? 0);
							}
							else if ((iMen == 2) && (sCal.ddHFPCSlabAtsuR != null))
							{
								dw = sCal.dTopconAtsum - (sCal.ddHFPCSlabAtsuR ?? 0);
							}
							else
							{
								dw = sCal.dTopconAtsum;
							}
						}
						else
						{
							// With neither PC thickness set, the side's slab thickness × the iN
							// flag is subtracted from dTopconAtsum.
							if(iMen==1)
							{
								// 1) 左の地中梁
								dw = sCal.dTopconAtsum - sCal.dSlabAtsuL * iN;
							}
							else
							{
								// 2) 右の地中梁
							    dw = sCal.dTopconAtsum - sCal.dSlabAtsuR * iN;
							}
						}
					}
					else
					{
						// RC
						dw = sCal.dHarisei - sCal.dTopconAtsum;
					}
					break;

				#endregion

				default:

					// The L-side thicknesses are used unless iMen is 2.
					dSlabAtsu = sCal.dSlabAtsuL;
					dSobanAtsu = sCal.dSobanAtsuL;

                    #region 右側面の場合

					if (iMen == 2)
					{
						dSlabAtsu = sCal.dSlabAtsuR;
						dSobanAtsu = sCal.dSobanAtsuR;
					}

                    #endregion


                    if ((H.HIDARI_KBN == "F") || (H.MIGI_KBN == "F"))
					{
						// For example, dHarisei 0.7 with no "F" side, slab 0.15 with iN 1, key
						// "FG", and wall 0.1 with iM 1 give 0.7 − 0.15 − 0.1 = 0.45.
						dw = sCal.dHarisei
							+ (L.HANCHI_SEI_METER ?? 0)
							- ((dSlabAtsu) * iN);

                        #region 床付け区分による調整

                        switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "FB":
							case "FG":
								dw = dw - dSobanAtsu * iM;
								break;

							case "B":
							case "G":
								break;

							// Any key other than "FB", "FG", "B" or "G" makes the width 0 here.
							default:
								dw = 0;
								break;
						}

                        #endregion
                    }
					else
					{
						dw = sCal.dHarisei - dSlabAtsu * iN;

                        #region 床付け区分による調整

                        switch (sCal.sHariBuiCdToBuiMoji)
						{
							case "FB":
							case "FG":
								dw = dw - dSobanAtsu * iM;
								break;

							case "B":
							case "G":
								break;

							default:
								dw = 0;
								break;
						}

                        #endregion
                    }
                    break;
			}
			return dw;
		}

		/// <summary>
		/// 端部蓋物型枠幅計算
		/// </summary>
		/// <param name="sTnbKbn"></param>
		/// <param name="dTnb_H_Meter"></param>
		/// <returns></returns>
		private decimal getCalKataTnbMashiWidth(string sTnbKbn, decimal dTnb_H_Meter)
		{
			decimal dw = 0;

			// "B" returns the width. For "C", both HANCHI_KEIJO_KBN branches are the same, so only
			// HANCHI_KATA_KBN matters: double dTnb_H_Meter when it is empty, otherwise single. Any
			// other code gives 0.
			switch (sTnbKbn)
			{
				case "B":
					dw = L.HARI_HABA_METER ?? 0;
                    break;

				case "C":

                    #region 先端ハンチ形状区分による計算

                    if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
					{
						if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
						{
							dw = dTnb_H_Meter * 2;
						}
						else
						{
							dw = dTnb_H_Meter;
						}
					}
					else
					{
						if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
						{
							dw = dTnb_H_Meter * 2;
						}
						else
						{
							dw = dTnb_H_Meter;
						}
					}

                    #endregion

                    break;
			}

			return dw;
		}

		/// <summary>
		/// SS型持ちハンチ増し幅計算
		/// </summary>
		/// <param name="sTnbKbn"></param>
		/// <param name="dTnb_H_Meter"></param>
		/// <returns></returns>
		private decimal getCalKataSSKatamochiHanchiMashiWidth(string sTnbKbn, decimal dTnb_H_Meter)
		{
			decimal dw = 0;

			// With dTnb_H_Meter 0.3: "B" gives 0.3 when HANCHI_KEIJO_KBN is empty and 0.6 when it
			// is not. "C" gives 0.6 or 0.3 when KEIJO is set, and 0.3 or 0.15 when it is not,
			// depending on whether HANCHI_KATA_KBN is empty. "F" gives dHarisei, and any other
			// code gives 0.
			switch (sTnbKbn)
			{
				case "B":
					if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) == "")
					{
						dw = dTnb_H_Meter;
					}
					else
					{
						dw = dTnb_H_Meter * 2;
					}
					break;

				case "C":
					if (CommonUtility.IsNullSpace(L.HANCHI_KEIJO_KBN) != "")
					{
						if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
						{
							dw = dTnb_H_Meter * 2;
						}
						else
						{
							dw = dTnb_H_Meter;
						}
					}
					else
					{
						if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
						{
							dw = dTnb_H_Meter;
						}
						else
						{
							dw = dTnb_H_Meter / 2;
						}
					}
					break;

				case "F":
					dw = sCal.dHarisei;
					break;
			}

			return dw;
		}

		/// <summary>
		/// SS箱型ハンチ先端幅計算
		/// </summary>
		/// <param name="sTnbKbn"></param>
		/// <param name="dTnb_H_Meter"></param>
		/// <returns></returns>
		private decimal getCalKataSSHakoHanchiSentanWidth(string sTnbKbn, decimal dTnb_H_Meter)
		{
			decimal dw = 0;

			// "B" gives dTnb_H_Meter. "C" doubles it when HANCHI_KATA_KBN is empty. Other codes
			// give 0.
			switch (sTnbKbn)
			{
				case "B":
					dw = dTnb_H_Meter;
					break;

				case "C":
					if (CommonUtility.IsNullSpace(L.HANCHI_KATA_KBN) == "")
					{
						dw = dTnb_H_Meter * 2;
					}
					else
					{
						dw = dTnb_H_Meter;
					}
					break;
			}

			return dw;
		}

		/// <summary>
		/// 基礎継手部増し幅計算
		/// </summary>
		/// <param name="eType"></param>
		/// <param name="iN"></param>
		/// <param name="iM"></param>
		/// <param name="eZai"></param>
		/// <returns></returns>
		private decimal getCalKataKisoJoinMashiWidth(eLR eType, int iN, int iM, e材種 eZai)
		{
			decimal dw = 0;
            
			string shari;

			decimal dlh, djh, dhh, dcmin, dsla, dsob2, dsla2;

			decimal dsablanchi = 0, dsobanhanchi = 0;
			// Picks the side's code, its K, J and H values, and dLCh or dRCh; a value of eType
			// other than the two sides returns 0 at once.
			switch (eType)
			{
				case eLR.左:
					shari = H.HIDARI_KBN;
					dlh = H.HIDARI_K_METER ?? 0;
					djh = H.HIDARI_J_METER ?? 0;
					dhh = H.HIDARI_H_METER ?? 0;
					dcmin = sCal2.dLCh;
					// The e材種.無 case doubles the base value, so a dLCh of 0.1 gives dsla 0.2;
					// other values give 0.1.
					if (eZai == e材種.無)
					{
						dsla = sCal2.dLCh * 2;
					}
					else
					{
						dsla = sCal2.dLCh;
					}
					dsablanchi = sCal.dSlabAtsuMeter;
					dsobanhanchi = sCal.dSobanAtsuMeter;
					break;

				case eLR.右:
					shari = H.MIGI_KBN;
					dlh = H.MIGI_K_METER ?? 0;
					djh = H.MIGI_J_METER ?? 0;
					dhh = H.MIGI_H_METER ?? 0;
					dcmin = sCal2.dRCh;
					if (eZai == e材種.無)
					{
						dsla = sCal2.dRCh * 2;
					}
					else
					{
						dsla = sCal2.dRCh;
					}

					// 区分がD,Eの場合は右のスラブ厚、壁厚を使う
					if ((shari == "D") || (shari == "E"))
					{
						dsablanchi = sCal.dSlabAtsuR;
						dsobanhanchi = sCal.dSobanAtsuR;
					}
					else
					{
						dsablanchi = sCal.dSlabAtsuMeter;
						dsobanhanchi = sCal.dSobanAtsuMeter;
					}
					break;

				default:
					return 0;
			}

			// dsla2 is dHarisei plus J, and dsob2 is H plus K; they are compared against K below.
			dsla2 = sCal.dHarisei + djh;                   // 増し打A寸法
			dsob2 = dhh + dlh;				   // 増し打B寸法

			// sla and sha are non-zero only when the matching 0-or-1 flag is 1.
			var sla = dsablanchi * iN;
			var sha = dsobanhanchi * iM;

			// Only "D" and "E" set dw; any other code returns 0 after rounding.
			switch (shari)
			{
				// For example, dHarisei 0.8 and J 0.1 give dsla2 0.9. K 0.95 takes the full
				// branch. With K 0.85 and H 0.2, dsob2 is 1.05, so dsla + sla/2 + sha applies.
				// Otherwise the wall thickness is compared with |dcmin|.
				case "D":
					if (dlh >= djh)
					{
						if (dlh >= dsla2)
						{
                            dw = dsla + sla + sha;
						}
						else if ((dlh < dsla2) && (dsla2 < dsob2))
                        {
							dw = dsla + sla / 2 + sha;
						}
						else
						{
							if (dsobanhanchi >= Math.Abs(dcmin))
							{
								dw = dsla + Math.Abs(dcmin) * iM;
							}
							else
							{
								dw = dsla + sha;
							}
						}
                    }
					else
					{
						// When K is below J, a positive dcmin keeps only dsla; zero or a negative
						// value adds the wall part.
						if (dcmin > 0)
						{
							dw = dsla;
						}
						else
						{
							dw = dsla + sha;
						}
                    }
					break;

				// "E" follows "D" but has no half-slab case, and when K is below J it always
				// returns dsla.
				case "E":
					if (dlh >= djh)
					{
						if (dlh >= dsla2)
						{
                            dw = dsla + sla + sha;
						}
						else
						{
							if (dsobanhanchi >= Math.Abs(dcmin))
							{
								dw = dsla + Math.Abs(dcmin) * iM;
							}
							else
							{
								dw = dsla + sha;
							}
						}
                    }
					else
					{
						dw = dsla;
                    }
					break;
			}
			
		    // Every path that reaches here passes the result through MRnd20 once.
		    return CommonUtility.MRnd20(dw);
		}
	}
}
