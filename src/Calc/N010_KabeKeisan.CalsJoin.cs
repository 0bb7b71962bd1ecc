/*
 * Fills the join fields of sCal for the four sides of the member described by M. setCalsJoinUe and
 * setCalsJoinShita set one size and one kind for the upper and lower sides, and setCalsJoinHidari
 * and setCalsJoinMigi set an X size, a Y size and a kind for the left and right sides. Each method
 * switches on the normalized JOIN_BUI_MOJI_* code. With an empty JOIN_KIGO_*, the size comes from
 * JOIN_SUNPO_*_METER, or from the GetKaikijyun record when that value is zero. Otherwise the
 * partner is looked up by code, symbol and level through the Get*Listidx helpers. Failed lookups
 * for G, B, S and C codes go to SetExitException, while failed wall lookups fall back to kind "1".
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	public partial class N010_KabeKeisan:N000_KeisanKyotsu
	{
		/// <summary>
		/// 計算のパラメーターをセットする
		/// （上階の計算をセットする・床・梁）
		/// </summary>
		private void setCalsJoinUe()
		{
			// FG and G share one branch, and FB and B share another. Any code not listed,
			// including an empty one, reaches default with size 0 and kind "1".
			switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_UE))
			{
				case "FG":
				case "G":
					// An empty JOIN_KIGO_UE means there is no named partner. A null
					// JOIN_SUNPO_UE_METER fails the lifted == 0 test, so it goes to the else
					// branch and yields 0 through ??.
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_UE) == "")
					{
						//上階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_UE_METER == 0)
						{
							UdtKaiKijun kaiKijun;
							// M.KAI_SEQ.Value throws if KAI_SEQ is null. G_SUNPO is divided by
							// 1000, so 600 gives 0.6. A missing record, or a G_SUNPO that is null
							// or not above zero, leaves joinSunpoUe unwritten, so it keeps its
							// earlier value.
							kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);
							if (null != kaiKijun)
							{
								if ((kaiKijun.G_SUNPO ?? 0) > 0)
									sCal.joinSunpoUe = ((decimal)kaiKijun.G_SUNPO / 1000.0m);
							}
						}
						else
						{
							sCal.joinSunpoUe = M.JOIN_SUNPO_UE_METER ?? 0;
						}
						sCal.joinShubetsuUe = "1";
					}
					else
					{
						UdtHariListIndex udtHariListIndex;

						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直上の梁（当壁との関係は１次梁）と定着する梁（当壁との関係は当レベルの２次梁）
						if (M.KAI_SEQ == 1)
						{
							// The first level searches with KAI_SEQ and 1 as the last argument.
							// Every other level searches with KAI_SEQ + 1 and 0, so KAI_SEQ 3
							// searches with 4 and 0.
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value, 1);
						}
						else
						{
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value + 1, 0);
						}

						if (null != udtHariListIndex)
						{
							//スパン＝芯々スパン
							sCal.joinSunpoUe = (decimal)udtHariListIndex.HARI_SEI_METER;
							// The size is HARI_SEI_METER of the found record, cast to decimal, and
							// the kind is its normalized HARI_SHUBETSU_KBN.
							sCal.joinShubetsuUe = CommonUtility.IsNullSpace(udtHariListIndex.HARI_SHUBETSU_KBN);
						}
						else
						{
							// No matching record: SetExitException is called here and neither
							// upper join field is written in this branch.
							SetExitException("梁の接続情報がありません", "setCalsJoinUe");
						}
					}

					break;

				case "FB":
				case "B":
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_UE) == "")
					{
						//上階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_UE_METER == 0)
						{
							UdtKaiKijun kaiKijun;
							kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);
							if (null != kaiKijun)
							{
								// Unlike the G branch, B_SUNPO has no > 0 check. A null value
								// becomes 0 through the nullable division and ??, and a zero or
								// negative value is used as is; 250 gives 0.25. A missing level
								// record goes to SetExitException instead of being skipped.
								sCal.joinSunpoUe = ((decimal?)kaiKijun.B_SUNPO / 1000.0m) ?? 0;
							}
							else
							{
								SetExitException("階基準の情報がありません", "setCalsJoinUe");
							}
						}
						else
						{
							sCal.joinSunpoUe = M.JOIN_SUNPO_UE_METER ?? 0;
						}
						sCal.joinShubetsuUe = "1";

					}
					else
					{
						UdtHariListIndex udtHariListIndex;
						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直上の梁（当壁との関係は１次梁）と定着する梁（当壁との関係は当レベルの２次梁）
						if (M.KAI_SEQ == 1)
						{
							// Same level selection as the G branch, with FB and B codes also
							// looked up through GetHariListidx.
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value, 1);
						}
						else
						{
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value + 1, 0);
						}

						if (null != udtHariListIndex)
						{
							sCal.joinSunpoUe = (decimal)udtHariListIndex.HARI_SEI_METER;
							sCal.joinShubetsuUe = CommonUtility.IsNullSpace(udtHariListIndex.HARI_SHUBETSU_KBN);
						}
						else
						{
							SetExitException("梁の接続情報がありません", "setCalsJoinUe");
						}
					}

					break;

				case "S":
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_UE) == "")
					{
						//上階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_UE_METER == 0)
						{
							UdtKaiKijun kaiKijun;
							kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);
							if (null != kaiKijun)
							{
								// SLAB_ATSU follows the G_SUNPO rule: it is used only when above
								// zero, and it is divided by 1000.
								if ((kaiKijun.SLAB_ATSU ?? 0) > 0)
									sCal.joinSunpoUe = ((decimal)kaiKijun.SLAB_ATSU / 1000.0m);
							}
						}
						else
						{
							sCal.joinSunpoUe = M.JOIN_SUNPO_UE_METER ?? 0;
						}
						sCal.joinShubetsuUe = "1";
					}
					else
					{
						UdtYukaListIndex udtYukaListIndex;
						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直上の梁（当壁との関係は１次梁）と定着する梁（当壁との関係は当レベルの２次梁）
						if (M.KAI_SEQ == 1)
						{
							// A named partner is looked up first with GetYukaListidx, using the
							// same level selection as the other branches.
							udtYukaListIndex = GetYukaListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value, 1);
						}
						else
						{
							udtYukaListIndex = GetYukaListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value + 1, 0);
						}

						
						if (null != udtYukaListIndex)
						{
							sCal.joinSunpoUe = (decimal)udtYukaListIndex.ATSU_METER;
							sCal.joinShubetsuUe = CommonUtility.IsNullSpace(udtYukaListIndex.YUKA_SHUBETSU_KBN);
						}
						else
						{
							// When GetYukaListidx finds nothing, the same code, symbol and level
							// are tried with GetVoidListidx. A match there gives SLAB_ATSU_METER
							// with kind fixed to "1", and SetExitException is called only when
							// both lookups fail.
							UdtVoidListIndex udtVoidListIndex;

							//梁符号名にあたるVoidをさがすとともに、その計算スパンを取得・セットする
							//直上の梁（当壁との関係は１次梁）と定着する梁（当壁との関係は当レベルの２次梁）
							if (M.KAI_SEQ == 1)
							{
								udtVoidListIndex = GetVoidListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value, 1);
							}
							else
							{
								udtVoidListIndex = GetVoidListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value + 1, 0);
							}

							if (null != udtVoidListIndex)
							{
								sCal.joinSunpoUe = (decimal)udtVoidListIndex.SLAB_ATSU_METER;
								sCal.joinShubetsuUe = "1";
							}
							else
							{
								SetExitException("ﾎﾞｲﾄﾞの接続情報がありません", "setCalsJoinUe");
							}
						}
					}

					break;

				case "W":
					//壁の場合、水平方向の取り合いはない
					sCal.joinShubetsuUe = "1";

					// Kind "1" is set before the lookup, so it remains when no wall record is
					// found. The lookup uses KAI_SEQ + 1 and 0 even on the first level. A miss
					// leaves joinSunpoUe unchanged and calls no SetExitException, while a hit sets
					// size 0 and the record's kind.
					UdtKabeListIndex udtKabeListIndex;

					//取り合い相手の情報をセットする
					//直上の壁（当壁との関係は当レベルの取り合い壁壁）
					udtKabeListIndex = GetKabeListidx(M.JOIN_BUI_MOJI_UE, M.JOIN_KIGO_UE, M.KAI_SEQ.Value + 1, 0);

					if (null != udtKabeListIndex)
					{
						sCal.joinSunpoUe = (decimal)0;
						sCal.joinShubetsuUe = CommonUtility.IsNullSpace(udtKabeListIndex.KABE_SHUBETSU_KBN);
					}

					break;

				default:
					sCal.joinSunpoUe = 0;
					sCal.joinShubetsuUe = "1"; //１ =ﾋﾟﾝ
					break;

			}
		}

		/// <summary>
		/// 計算のパラメーターをセットする
		/// （下階の計算をセットする・床・梁）
		/// </summary>
		private void setCalsJoinShita()
		{
			// FS and S share the slab branch on this side. W and default also clear
			// joinSunpoShitaHarisei.
			switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_SHITA))
			{
				case "FG":
				case "G":
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_SHITA) == "")
					{
						//下階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_SHITA_METER == 0)
						{
							//スラブ接続という前提
							UdtKaiKijun kaiKijun;

							// With no symbol and a zero size, the first level reads its own
							// GetKaikijyun record and any other level reads KAI_SEQ - 1, so
							// KAI_SEQ 3 reads level 2.
							if (M.KAI_SEQ == 1)
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);

								//スラブは0に取得してある事  12/07/07
								if (null != kaiKijun)
								{
									if ((kaiKijun.G_SUNPO ?? 0) > 0)
										sCal.joinSunpoShita = ((decimal)kaiKijun.G_SUNPO / 1000.0m);
								}
							}
							else
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value - 1);

								if (null != kaiKijun)
								{
									if ((kaiKijun.G_SUNPO ?? 0) > 0)
										sCal.joinSunpoShita = ((decimal)kaiKijun.G_SUNPO / 1000.0m);
								}
							}
						}
						else
						{
							sCal.joinSunpoShita = M.JOIN_SUNPO_SHITA_METER ?? 0;
						}
						sCal.joinShubetsuShita = "1";
					}
					else
					{
						UdtHariListIndex udtHariListIndex;
						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直下の梁（当スラブとの関係は自階の二次梁）
						//定着する梁（当壁との関係は下階の１次梁）
						if (M.KAI_SEQ == 2)
						{
							// KAI_SEQ 2 searches with KAI_SEQ and -1. Every other level, including
							// 1, searches with KAI_SEQ and 0.
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, -1);
						}
						else
						{
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, 0);
						}

						if (null != udtHariListIndex)
						{
							// After the if/else, joinSunpoShita is copied to
							// joinSunpoShitaHarisei. When nothing was written in this branch, the
							// copy takes whatever joinSunpoShita already held.
							sCal.joinSunpoShita = (decimal)udtHariListIndex.HARI_SEI_METER;
							sCal.joinShubetsuShita = CommonUtility.IsNullSpace(udtHariListIndex.HARI_SHUBETSU_KBN);
						}
						else
						{
							SetExitException("梁の接続情報がありません", "setCalsJoinShita");
						}
					}

					//開口の補強計算を行うため梁の仕様スパンも計算する
					sCal.joinSunpoShitaHarisei = sCal.joinSunpoShita;

					break;

				case "FB":
				case "B":

					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_SHITA) == "")
					{
						//下階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_SHITA_METER == 0)
						{
							//ベタ基礎につながるという前提
							UdtKaiKijun kaiKijun;
							if (M.KAI_SEQ == 1)
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);
							}
							else
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value - 1);
							}
							if (null != kaiKijun)
							{
								// Here B_SUNPO is used only when above zero, unlike the upper-side
								// B branch. A missing record or a non-positive value leaves
								// joinSunpoShita unchanged.
								if ((kaiKijun.B_SUNPO ?? 0) > 0)
									sCal.joinSunpoShita = ((decimal)kaiKijun.B_SUNPO / 1000.0m);
							}
						}
						else
						{
							sCal.joinSunpoShita = M.JOIN_SUNPO_SHITA_METER ?? 0;
						}
						sCal.joinShubetsuShita = "1";
					}
					else
					{
						UdtHariListIndex udtHariListIndex;

						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直下の梁（当ベースとの関係は自階の１次梁）
						//定着する梁（当壁との関係は下階の１次梁）
						if (M.KAI_SEQ == 2)
						{
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, -1);
						}
						else
						{
							udtHariListIndex = GetHariListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, 0);
						}

						if (null != udtHariListIndex)
						{
							sCal.joinSunpoShita = (decimal)udtHariListIndex.HARI_SEI_METER;
							sCal.joinShubetsuShita = CommonUtility.IsNullSpace(udtHariListIndex.HARI_SHUBETSU_KBN);
						}
						else
						{
							SetExitException("梁の接続情報がありません", "setCalsJoinShita");
						}
					}

					//開口の補強計算を行うため梁の仕様スパンも計算する
					sCal.joinSunpoShitaHarisei = sCal.joinSunpoShita;

					break;

				case "S":
				case "FS":
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_SHITA) == "")
					{
						//下階開口(独立開口・壁開口)の場合
						if (M.JOIN_SUNPO_SHITA_METER == 0)
						{
							//スラブ接続として扱う
							UdtKaiKijun kaiKijun;

							if (M.KAI_SEQ == 1)
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value);
							}
							else
							{
								kaiKijun = GetKaikijyun(M.KAI_SEQ.Value - 1);
							}

							if (null != kaiKijun)
							{
								if ((kaiKijun.SLAB_ATSU ?? 0) > 0)
									sCal.joinSunpoShita = ((decimal)kaiKijun.SLAB_ATSU / 1000.0m);
							}
						}
						else
						{
							sCal.joinSunpoShita = M.JOIN_SUNPO_SHITA_METER ?? 0;
						}
						sCal.joinShubetsuShita = "1";
					}
					else
					{
						UdtYukaListIndex udtYukaListIndex;

						//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
						//直下の梁（当ベースとの関係は自階の１次梁）
						//定着する梁（当壁との関係は下階の１次梁）
						if (M.KAI_SEQ == 2)
						{
							// Same lookup order as the upper S branch: GetYukaListidx first, then
							// GetVoidListidx, with the lower-side level selection.
							udtYukaListIndex = GetYukaListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, -1);
						}
						else
						{
							udtYukaListIndex = GetYukaListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, 0);
						}

						// After this branch joinSunpoShitaHarisei is reset to 0. Only FG, G, FB
						// and B codes therefore carry a size into it.
						if (null != udtYukaListIndex)
						{
							sCal.joinSunpoShita = (decimal)udtYukaListIndex.ATSU_METER;
							sCal.joinShubetsuShita = CommonUtility.IsNullSpace(udtYukaListIndex.YUKA_SHUBETSU_KBN);
						}
						else
						{
							UdtVoidListIndex udtVoidListIndex;

							//梁符号名にあたる梁をさがすとともに、その計算スパンを取得・セットする
							//直下の梁（当ベースとの関係は自階の１次梁）
							//定着する梁（当壁との関係は下階の１次梁）
							if (M.KAI_SEQ == 2)
							{
								udtVoidListIndex = GetVoidListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, -1);
							}
							else
							{
								udtVoidListIndex = GetVoidListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value, 0);
							}

							if (null != udtVoidListIndex)
							{
								sCal.joinSunpoShita = (decimal)udtVoidListIndex.SLAB_ATSU_METER;
								sCal.joinShubetsuShita = "1";
							}
							else
							{
								SetExitException("ﾎﾞｲﾄﾞの接続ﾃﾞｰﾀがありません", "setCalsJoinShita");
							}
						}
					}

					//開口の補強計算を行うため梁の仕様スパンも計算する
					sCal.joinSunpoShitaHarisei = 0;

					break;

				case "W":
					//壁の場合、水平方向の取り合いはない
					sCal.joinSunpoShita = 0;
					// A wall always gets size 0 here. The kind comes from the wall record at
					// KAI_SEQ - 1, or is "1" when none is found, with no SetExitException.
					sCal.joinShubetsuShita = "1";

					UdtKabeListIndex udtKabeListIndex;

					//取り合い相手の情報をセットする
					//直下の壁（当壁との関係は当レベルの取り合い壁壁）
					udtKabeListIndex = GetKabeListidx(M.JOIN_BUI_MOJI_SHITA, M.JOIN_KIGO_SHITA, M.KAI_SEQ.Value - 1, 0);

					if (null != udtKabeListIndex)
					{
						sCal.joinShubetsuShita = CommonUtility.IsNullSpace(udtKabeListIndex.KABE_SHUBETSU_KBN);
					}
					else
					{
						sCal.joinShubetsuShita = "1";
					}

					sCal.joinSunpoShitaHarisei = 0;

					break;

				default:
					sCal.joinSunpoShita = 0;
					sCal.joinShubetsuShita = "1";	//１ =ﾋﾟﾝ
					sCal.joinSunpoShitaHarisei = 0;
					break;

			}
		}

		/// <summary>
		/// 計算のパラメーターをセットする
		/// （左階の計算をセットする・柱）
		/// </summary>
		private void setCalsJoinHidari()
		{
			switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI))
			{
				case "C":
					// With no symbol, X and Y both take JOIN_SUNPO_HIDARI_METER, so 0.5 gives 0.5
					// for each. A null or zero value gives 0 for both.
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_HIDARI) == "")
					{
						//左階開口の場合
						if ((M.JOIN_SUNPO_HIDARI_METER ?? 0) == 0)
						{
							//左階は0に取得しているので本段の場合はここを通ることない
							sCal.joinSunpoHidariX = 0;
							sCal.joinSunpoHidariY = 0;
						}
						else
						{
							sCal.joinSunpoHidariX = M.JOIN_SUNPO_HIDARI_METER ?? 0;
							sCal.joinSunpoHidariY = M.JOIN_SUNPO_HIDARI_METER ?? 0;
						}
						sCal.joinShubetsuHidari = "1";
					}
					else
					{
						// The column lookup uses the current KAI_SEQ with 0. X and Y are filled
						// separately from X_DANMEN_SUNPO_METER and Y_DANMEN_SUNPO_METER.
						UdtHashiraListIndex udtHashiraListIndex;

						//柱符号名にあたる柱をさがすとともに、構造断面寸法を取得・セットする
						udtHashiraListIndex = GetHashiraListidx(CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI), M.JOIN_KIGO_HIDARI, M.KAI_SEQ.Value, 0);

						if (null != udtHashiraListIndex)
						{
							sCal.joinSunpoHidariX = (decimal)udtHashiraListIndex.X_DANMEN_SUNPO_METER;
							sCal.joinSunpoHidariY = (decimal)udtHashiraListIndex.Y_DANMEN_SUNPO_METER;
							sCal.joinShubetsuHidari = CommonUtility.IsNullSpace(udtHashiraListIndex.HASHIRA_SHUBETSU_KBN);
						}
						else
						{
							SetExitException("柱の接続ﾃﾞｰﾀがありません", "setCalsJoinHidari");
						}
					}

					break;

				case "W":
					//壁の場合、水平方向の取り合いはない
					sCal.joinSunpoHidariX = 0;
					sCal.joinSunpoHidariY = 0;

					// The sizes are cleared to 0 first. The wall kind is looked up at the current
					// level and falls back to "1" without SetExitException.
					UdtKabeListIndex udtKabeListIndex;

					//取り合い相手の情報をセットする
					//直下の壁（当壁との関係は当レベルの取り合い壁壁）

					udtKabeListIndex = GetKabeListidx(CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_HIDARI), M.JOIN_KIGO_HIDARI, M.KAI_SEQ.Value, 0);


					if (null != udtKabeListIndex)
					{
						sCal.joinShubetsuHidari = CommonUtility.IsNullSpace(udtKabeListIndex.KABE_SHUBETSU_KBN);
					}
					else
					{
						sCal.joinShubetsuHidari = "1";
					}

					break;

				// BW has no case in setCalsJoinMigi, where it reaches default instead. Both paths
				// give 0, 0 and kind "1".
				case "BW":
					//基礎梁の場合、水平方向の取り合いに対する開口はない
					sCal.joinSunpoHidariX = 0;
					sCal.joinSunpoHidariY = 0;
					sCal.joinShubetsuHidari = "1";

					break;

				default:
					sCal.joinSunpoHidariX = 0;
					sCal.joinSunpoHidariY = 0;
					sCal.joinShubetsuHidari = "1"; //１ =ﾋﾟﾝ
					break;
			}
		}

		/// <summary>
		/// 計算のパラメーターをセットする
		/// （右階の計算をセットする・柱）
		/// </summary>
		private void setCalsJoinMigi()
		{
			// Mirrors setCalsJoinHidari for the right side, reading the *_MIGI inputs and writing
			// joinSunpoMigiX, joinSunpoMigiY and joinShubetsuMigi.
			switch (CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI))
			{
				case "C":
					//構造断面寸法
					if (CommonUtility.IsNullSpace(M.JOIN_KIGO_MIGI) == "")
					{
						//右階開口の場合
						if ((M.JOIN_SUNPO_MIGI_METER ?? 0) == 0)
						{
							//右階は0に取得しているので本段の場合はここを通ることない
							sCal.joinSunpoMigiX = 0;
							sCal.joinSunpoMigiY = 0;
						}
						else
						{
							sCal.joinSunpoMigiX = M.JOIN_SUNPO_MIGI_METER ?? 0;
							sCal.joinSunpoMigiY = M.JOIN_SUNPO_MIGI_METER ?? 0;
						}
						sCal.joinShubetsuMigi = "1";
					}
					else
					{
						UdtHashiraListIndex udtHashiraListIndex;

						// Same-level lookup as on the left side, with X and Y taken from the found
						// record's section sizes.
						udtHashiraListIndex = GetHashiraListidx(CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI), M.JOIN_KIGO_MIGI, M.KAI_SEQ.Value, 0);

						if (null != udtHashiraListIndex)
						{
							sCal.joinSunpoMigiX = (decimal)udtHashiraListIndex.X_DANMEN_SUNPO_METER;
							sCal.joinSunpoMigiY = (decimal)udtHashiraListIndex.Y_DANMEN_SUNPO_METER;
							sCal.joinShubetsuMigi = CommonUtility.IsNullSpace(udtHashiraListIndex.HASHIRA_SHUBETSU_KBN);
						}
						else
						{
							SetExitException("柱の接続ﾃﾞｰﾀがありません", "setCalsJoinMigi");
						}
					}

					break;

				case "W":
					//壁の場合、水平方向の取り合いはない
					sCal.joinSunpoMigiX = 0;
					sCal.joinSunpoMigiY = 0;

					// A missing wall record gives kind "1". The sizes are 0 either way.
					UdtKabeListIndex udtKabeListIndex;

					//取り合い相手の情報をセットする
					//直下の壁（当壁との関係は当レベルの取り合い壁壁）

					udtKabeListIndex = GetKabeListidx(CommonUtility.IsNullSpace(M.JOIN_BUI_MOJI_MIGI), M.JOIN_KIGO_MIGI, M.KAI_SEQ.Value, 0);

					if (null != udtKabeListIndex)
					{
						//当面、どっちも「壁」
						sCal.joinShubetsuMigi = CommonUtility.IsNullSpace(udtKabeListIndex.KABE_SHUBETSU_KBN);
					}
					else
					{
						sCal.joinShubetsuMigi = "1";
					}

					break;

				default:
					sCal.joinSunpoMigiX = 0;
					sCal.joinSunpoMigiY = 0;
					sCal.joinShubetsuMigi = "1";	//１ =ﾋﾟﾝ
					break;

			}
		}
	}
}
