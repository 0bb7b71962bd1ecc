/*
 * Turns floor-area breakdown rows into per-floor area figures along two parallel paths.
 * calSlbKeisanMain reads UdtYukaShiryoHiroi rows, and calSbnKeisanMain reads UdtSobanShiryoHiroi
 * rows after copying each into a UdtYukaShiryoHiroi with getCopySobanToYukaShiryo. Both drop rows
 * whose KIGO is "**", order the rest by SEQ and walk them as groups: a row with LEVEL "1" opens a
 * parent, following rows with a blank LEVEL continue it, and rows with any other LEVEL open child
 * items until the next "1". setCalMxAdd gathers area entries into the listKeisan1 field for the
 * parent and the listKeisan5 field for the children. These are summed into _typHead totals and
 * handed to calLebel1Keisan and calLebel2Keisan for each floor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
	/// <summary>
	/// 床面積内訳書抽出計算制御クラス
	/// </summary>
	/// <remarks></remarks>
	public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
	{
		/// <summary>
		/// Builds the SLB groups with part code 9. The outer loop's r++ steps past the last row a
		/// group consumed, so the search for the next LEVEL "1" row starts right after it. The
		/// parent rows feed M1, each child's rows feed its own M5 and M4, and the result is
		/// computed for every floor from KAI_CD_S to KAI_CD_E.
		/// </summary>
		void calSlbKeisanMain() {
			//SLB用（図面に起こされなかった床を含む計算フラグ＝１）
			//床面積　計の計算

			List<UdtYukaShiryoHiroi> d床面積 = ieYukaShiryoHiroi.Where(sh => sh.KIGO.IsNullSpace() != "**").OrderBy(sh => sh.SEQ).ToList();
			List<_typKeisan> list床面積 = new List<_typKeisan>();
			_typHead _head床面積 = new _typHead();

			List<_typHead> ykKeisanSLB = new List<_typHead>();

			List<_typHead> ykKeisanChild = new List<_typHead>();
			int cnt壁芯 = d床面積.Count;

			for (int r = 0; r < cnt壁芯; r++)
			{
				for (; r < cnt壁芯; r++)
				{
					//階の開始を取得（床面積内訳の付加要素＋１ずつ上の階に探しながらしながら、開始階取得）
					if (d床面積[r].LEVEL.IsNullSpace() == "1") break;
				}

				//階の開始
				if (r >= cnt壁芯) return; //探しても親階がなければ終了

				ykKeisanSLB = new List<_typHead>();   //親要素クリア

				_head床面積 = new _typHead();
				_head床面積.uYSH = d床面積[r].DeepCopy();                            //返却面積内訳データ

				listKeisan1 = new List<_typKeisan>();       //【階面積計算ワーク】クリア
				// A row missing X_SUNPO or Y_SUNPO adds no area entry but still belongs to the
				// group.
				if ((d床面積[r].X_SUNPO != null && d床面積[r].Y_SUNPO != null))
					setCalMxAdd(d床面積[r], ref listKeisan1);

				while (r + 1 < cnt壁芯)
				{
					// Continuation rows are those whose LEVEL.IsNullSpace() is empty; the first
					// row with any LEVEL ends the parent.
					if (d床面積[r + 1].LEVEL.IsNullSpace() != "") break;

					r++;
					if ((d床面積[r].X_SUNPO != null && d床面積[r].Y_SUNPO != null))
						setCalMxAdd(d床面積[r], ref listKeisan1);
				}

				// M1 is the net total of the parent's entries, with negative entries included.
				_head床面積.M1 = 0;
				foreach (_typKeisan keisan in listKeisan1)
					_head床面積.M1 += keisan.dM_Kei;

				ykKeisanChild = new List<_typHead>();   //子要素クリア
				listKeisan5 = new List<_typKeisan>();   //【階面積計算ワーク】クリア

				int bncnt = 0;
				// Each following row whose raw LEVEL is not "1" opens a child, up to the next
				// parent or the end of the rows. bncnt numbers the children 0, 1, 2 and is passed
				// to setCalMxAdd for every entry of that child.
				while (r + 1 < cnt壁芯 && !(d床面積[r + 1].LEVEL == "1"))
				{
					r++;
					_typHead child = new _typHead();
					child.uYSH = d床面積[r].DeepCopy();                            //親面積内訳データ　面積
					// listKeisan5 collects entries for all children of the group, so iStart marks
					// where this child's entries begin and Skip(iStart) below sums only those.
					int iStart = listKeisan5.Count;

					if ((d床面積[r].X_SUNPO != null && d床面積[r].Y_SUNPO != null))
					{
						setCalMxAdd(d床面積[r], ref listKeisan5, bncnt);
					}

					while (r + 1 < cnt壁芯)
					{
						if (d床面積[r + 1].LEVEL.IsNullSpace() != "") break;
						r++;

						if ((d床面積[r].X_SUNPO != null && d床面積[r].Y_SUNPO != null))
						{
							setCalMxAdd(d床面積[r], ref listKeisan5, bncnt);
						}
					}

					child.M4 = 0;
					child.M5 = 0;

					// M5 is the net sum and M4 takes only positive entries: entries 4.0, -1.5 and
					// 2.0 give M5 = 4.5 and M4 = 6.0.
					foreach (_typKeisan keisan in listKeisan5.Skip(iStart))
					{
						child.M5 += keisan.dM_Kei;

						if (keisan.dM_Kei > 0)
							child.M4 += keisan.dM_Kei;
					}

					ykKeisanChild.Add(child);
					bncnt++;
				}

				//計算
				int yukaKaiSEQ_s;
				int yukaKaiSEQ_e;

				yukaKaiSEQ_s = getKaiSEQ(_head床面積.uYSH.KAI_CD_S);

				yukaKaiSEQ_e = yukaKaiSEQ_s;
				// Without an end floor code, the range covers the start floor only.
				if (_head床面積.uYSH.KAI_CD_E.IsNullSpace() != "")
					yukaKaiSEQ_e = getKaiSEQ(_head床面積.uYSH.KAI_CD_E.IsNullSpace());

				_head床面積.iBuiCd = 9;         //部位コードセット
				ykKeisanSLB.Add(_head床面積);          //階面積明細Add

				decimal _M1 = ykKeisanSLB[0].M1;

				//１段明細の下地壁心長さを差し引く
				for (int ichld = 0; ichld < ykKeisanChild.Count(); ichld++)
				{
					// Only the positive part of each child is taken out of the parent total: M1 =
					// 100 with children whose M4 is 20 and 15 gives _M1 = 65.
					_M1 -= ykKeisanChild[ichld].M4;
				}

				// Both level computations run once for each floor SEQ in the inclusive range. The
				// level-2 step is skipped when no child produced an entry.
				for (int kai = yukaKaiSEQ_s; kai <= yukaKaiSEQ_e; kai++)
				{
					calLebel1Keisan(kai, _M1, ykKeisanSLB, ykKeisanChild);

					//２段レベル計算部
					if (listKeisan5.Count() > 0)
						calLebel2Keisan(kai, 9, ykKeisanChild);
				}
			}
		}

		/// <summary>
		/// Builds the SBN groups with part code 2. Unlike the SLB loop, r ends each group on the
		/// first row not yet consumed, so the while loop does not advance it again. The parent also
		/// sums getCalM3 into M3, each child sums getCalM6 into M6, and only the start floor is
		/// computed.
		/// </summary>
		void calSbnKeisanMain()
		{
			// 【SBN計算パターン】
			//床面積　計の計算

			List<UdtSobanShiryoHiroi> _sobn床面積 = ieSobanShiryoHiroi.Where(sh => sh.KIGO.IsNullSpace() != "**").OrderBy(sh => sh.SEQ).ToList();
			List<_typKeisan> list床面積 = new List<_typKeisan>();
			_typHead _head床面積 = new _typHead();

			List<_typHead> ykKeisanSLB = new List<_typHead>();
			List<_typHead> ykKeisanChild = new List<_typHead>();
			int cnt壁芯 = _sobn床面積.Count;

			int r = 0;
			while (r < cnt壁芯)
			{
				for (; r < cnt壁芯; r++)
				{
					//階の開始を取得（床面積内訳の付加要素＋１ずつ上の階に探しながらしながら、開始階取得）
					if (_sobn床面積[r].LEVEL.IsNullSpace() == "1") break;
				}

				//階の開始
				if (r >= cnt壁芯) return; //探しても親階がなければ終了

				ykKeisanSLB = new List<_typHead>();   //親要素クリア

				_head床面積 = new _typHead();
				_head床面積.uYSH = getCopySobanToYukaShiryo(_sobn床面積[r]);   //返却面積内訳データ

				// A second, separate copy is passed to setCalMxAdd, so the head's uYSH is a
				// different instance from the one handed to it.
				UdtYukaShiryoHiroi ush = getCopySobanToYukaShiryo(_sobn床面積[r]);

				listKeisan1 = new List<_typKeisan>();       //【階面積計算ワーク】クリア

				if ((_sobn床面積[r].X_SUNPO != null && _sobn床面積[r].Y_SUNPO != null))
					setCalMxAdd(ush, ref listKeisan1);

				// M3 adds the foundation overlap area of the parent row and of each continuation
				// row, including rows without X/Y sizes.
				_head床面積.M3 = getCalM3(_sobn床面積[r]);

				r++;
				for (; r < cnt壁芯; r++)
				{
					if (_sobn床面積[r].LEVEL.IsNullSpace() != "") break;
					if ((_sobn床面積[r].X_SUNPO != null && _sobn床面積[r].Y_SUNPO != null))
					{
						var tmp= getCopySobanToYukaShiryo(_sobn床面積[r]);
						setCalMxAdd(tmp, ref listKeisan1);
					}
					_head床面積.M3 += getCalM3(_sobn床面積[r]);
				}

				_head床面積.M1 = 0;
				foreach (_typKeisan keisan in listKeisan1)
					_head床面積.M1 += keisan.dM_Kei;

				//２段目部位
				ykKeisanChild = new List<_typHead>();   //子要素クリア
				listKeisan5 = new List<_typKeisan>();   //【階面積計算ワーク】クリア
				// bncnt starts at -1 and rises for each child and for each dimensioned
				// continuation row, so it numbers entries rather than children. A child with two
				// dimensioned continuation rows uses 0, 1 and 2, and the next child starts at 3.
				int bncnt = -1;
				if (r < cnt壁芯)
				{
					// The guard above keeps r in range for the first LEVEL test. Inside the loop,
					// r is left on the row that ended the continuation loop.
					while (!(_sobn床面積[r].LEVEL == "1"))
					{
						_typHead child = new _typHead();
						UdtYukaShiryoHiroi sbnToYsh = getCopySobanToYukaShiryo(_sobn床面積[r]);
						bncnt++;
						child.uYSH = sbnToYsh.DeepCopy();                            //親面積内訳データ　面積
						int iStart = listKeisan5.Count;
						child.M6 = getCalM6(_sobn床面積[r]);
						if ((_sobn床面積[r].X_SUNPO != null && _sobn床面積[r].Y_SUNPO != null))
							setCalMxAdd(sbnToYsh, ref listKeisan5, bncnt);

						r++;
						for (; r < cnt壁芯; r++)
						{
							if (_sobn床面積[r].LEVEL.IsNullSpace() != "") break;

							if ((_sobn床面積[r].X_SUNPO != null && _sobn床面積[r].Y_SUNPO != null))
							{
								var tmp = getCopySobanToYukaShiryo(_sobn床面積[r]);
								bncnt++;
								setCalMxAdd(tmp, ref listKeisan5, bncnt);
							}
							child.M6 += getCalM6(_sobn床面積[r]);
						}

						child.M5 = 0;
						foreach (_typKeisan keisan in listKeisan5.Skip(iStart))
							child.M5 += keisan.dM_Kei;

						// The child is stored as a deep copy. M5 is the total of the rows this
						// child added to listKeisan5.
						ykKeisanChild.Add(child.DeepCopy());   //子要素データセット
						// Leaving at the end of the rows keeps the LEVEL test from indexing past
						// the list.
						if (r >= cnt壁芯) break;
					}
				}

				//計算
				int yukaKaiSEQ_s;

				yukaKaiSEQ_s = getKaiSEQ(_head床面積.uYSH.KAI_CD_S);

				_head床面積.iBuiCd = 2;         //部位コードセット
				ykKeisanSLB.Add(_head床面積);          //階面積明細Add

				decimal _M1 = ykKeisanSLB[0].M1;

				//１段明細の下地壁心長さを差し引く
				for (int ichld = 0; ichld < ykKeisanChild.Count(); ichld++)
				{
					// Here the whole net M5 of every child is subtracted, not only the positive
					// entries as in the SLB path.
					_M1 -= ykKeisanChild[ichld].M5;
				}

				// Only the start floor is computed, because getCopySobanToYukaShiryo sets no
				// KAI_CD_E.
				calLebel1Keisan(yukaKaiSEQ_s, _M1, ykKeisanSLB, ykKeisanChild);

				//２段レベル計算部
				if (listKeisan5.Count() > 0)
					calLebel2Keisan(yukaKaiSEQ_s, 2, ykKeisanChild);
			}
		}

		/// <summary>
		/// Sums up to two rectangular foundation overlap areas of one soban row in square metres.
		/// Each size in millimetres is divided by 1000, multiplied by the count and rounded with
		/// MRnd20. A count of null or 0 is treated as 1, and a pair with either size null adds
		/// nothing. For example, 1500 by 2000 with count 2 gives 1.5 × 2.0 × 2 = 6.0 before
		/// rounding.
		/// </summary>
		private decimal getCalM3(UdtSobanShiryoHiroi recSh)
		{
			decimal dReturn = 0;

			decimal dM1 = 0;
			decimal dM2 = 0;
			int iKasho = 0;
			if (recSh.KISO_TORIAI_SUNPO_X != null && recSh.KISO_TORIAI_SUNPO_Y != null)
			{
				dM1 = (decimal)(recSh.KISO_TORIAI_SUNPO_X ?? 0) / 1000.0m;
				dM2 = (decimal)(recSh.KISO_TORIAI_SUNPO_Y ?? 0) / 1000.0m;
				iKasho = (recSh.KISO_TORIAI_KASHO ?? 0) == 0 ? 1 : (recSh.KISO_TORIAI_KASHO ?? 0);
				dReturn += ((decimal?)(dM1 * dM2 * iKasho)).MRnd20();
			}

			dM1 = 0;
			dM2 = 0;
			iKasho = 0;
			if (recSh.KISO_TORIAI_2_SUNPO_X != null && recSh.KISO_TORIAI_2_SUNPO_Y != null)
			{
				dM1 = (decimal)(recSh.KISO_TORIAI_2_SUNPO_X ?? 0) / 1000.0m;
				dM2 = (decimal)(recSh.KISO_TORIAI_2_SUNPO_Y ?? 0) / 1000.0m;
				iKasho = (recSh.KISO_TORIAI_2_KASHO ?? 0) == 0 ? 1 : (recSh.KISO_TORIAI_2_KASHO ?? 0);
				dReturn += ((decimal?)(dM1 * dM2 * iKasho)).MRnd20();
			}
			return dReturn;
		}

		/// <summary>
		/// Computes the same two-rectangle sum as getCalM3; the result feeds a child's M6 instead
		/// of a parent's M3.
		/// </summary>
		private decimal getCalM6(UdtSobanShiryoHiroi recSh)
		{
			decimal dReturn = 0;

			decimal dM1 = 0;
			decimal dM2 = 0;
			int iKasho = 0;
			if (recSh.KISO_TORIAI_SUNPO_X != null && recSh.KISO_TORIAI_SUNPO_Y != null)
			{
				dM1 = (decimal)(recSh.KISO_TORIAI_SUNPO_X ?? 0) / 1000.0m;
				dM2 = (decimal)(recSh.KISO_TORIAI_SUNPO_Y ?? 0) / 1000.0m;
				iKasho = (recSh.KISO_TORIAI_KASHO ?? 0) == 0 ? 1 : (recSh.KISO_TORIAI_KASHO ?? 0);
				dReturn += ((decimal?)(dM1 * dM2 * iKasho)).MRnd20();
			}

			dM1 = 0;
			dM2 = 0;
			iKasho = 0;
			if (recSh.KISO_TORIAI_2_SUNPO_X != null && recSh.KISO_TORIAI_2_SUNPO_Y != null)
			{
				dM1 = (decimal)(recSh.KISO_TORIAI_2_SUNPO_X ?? 0) / 1000.0m;
				dM2 = (decimal)(recSh.KISO_TORIAI_2_SUNPO_Y ?? 0) / 1000.0m;
				iKasho = (recSh.KISO_TORIAI_2_KASHO ?? 0) == 0 ? 1 : (recSh.KISO_TORIAI_2_KASHO ?? 0);
				dReturn += ((decimal?)(dM1 * dM2 * iKasho)).MRnd20();
			}
			return dReturn;
		}

		/// <summary>
		/// SBN面積内訳データを床面積内訳データにコピーする
		/// </summary>
		/// <remarks></remarks>
		private UdtYukaShiryoHiroi getCopySobanToYukaShiryo(UdtSobanShiryoHiroi recSobn)
		{
			// Only the listed fields are carried over; KAI_CD becomes KAI_CD_S and no end floor
			// code is set.
			UdtYukaShiryoHiroi uDest = new UdtYukaShiryoHiroi();

			uDest.UPDATE_CD = recSobn.UPDATE_CD;
			uDest.KEY = recSobn.KEY;
			uDest.HYOJI_JUN = recSobn.HYOJI_JUN;
			uDest.SEQ = recSobn.SEQ;
			uDest.INPUT_KBN = recSobn.INPUT_KBN;
			uDest.KIGO = recSobn.KIGO;
			uDest.KAI_CD_S = recSobn.KAI_CD;
			uDest.TORI_NM = recSobn.TORI_NM ??string.Empty;
			uDest.LEVEL = recSobn.LEVEL;
			uDest.MINUS_SHIJI = recSobn.MINUS_SHIJI;
			uDest.X_SUNPO = recSobn.X_SUNPO;
			uDest.Y_SUNPO = recSobn.Y_SUNPO;
			uDest.KASHO = recSobn.KASHO;
			uDest.ROW_COLOR = recSobn.ROW_COLOR;
			uDest.SHUKEI_KAI_CD = recSobn.SHUKEI_KAI_CD;
			uDest.ID = recSobn.ID;

			// A missing KUTAI_KBN_CD becomes 1, just as a missing TORI_NM above becomes an empty
			// string.
			uDest.KUTAI_KBN_CD = recSobn.KUTAI_KBN_CD ?? 1;
			uDest.MEMO = recSobn.MEMO;

			return uDest;
		}

		/// <summary>
		/// 階SEQ取得処理
		/// </summary>
		/// <param name="suichokuSuiheiKbn">水平垂直区分</param>
		/// <param name="i階SEQ">上限処理前の階SEQ</param>
		int calKaiSeq(string suichokuSuiheiKbn, int i階SEQ)
		{
			// For division "0" the floor SEQ moves down by one, but inputs of 1 or less come back
			// unchanged. So ("0", 3) gives 2, ("0", 1) gives 1 and ("1", 3) gives 3.
			int iRetKaiSEQ = 0;

			if (suichokuSuiheiKbn == "0")
			{
				if (i階SEQ > 1)
					iRetKaiSEQ = i階SEQ - 1;
				else
					iRetKaiSEQ = i階SEQ;
			}
			else
				iRetKaiSEQ = i階SEQ;

			return iRetKaiSEQ;
		}

		/// <summary>
		/// 階SEQ取得処理　床面積内訳書の着目位置「集計階」を考慮する
		/// </summary>
		/// <param name="suichokuSuiheiKbn">水平垂直区分</param>
		/// <param name="i階SEQ">上限処理前の階SEQ</param>
		/// <param name="s集計階">集計位置の階コード　null,empty時は指定なし</param>
		int getYukaKaiSEQ(string suichokuSuiheiKbn, int i階SEQ, string s集計階)
		{
			int iRetKaiSEQ = 0;

			//階SEQ取得
			iRetKaiSEQ = calKaiSeq(suichokuSuiheiKbn, i階SEQ);


			//床面積内訳書で集計階を指定しているかチェック
			int i集計階SEQ = s集計階.IsNullSpace() != ""
				? getKaiSEQ(s集計階) : 0;

			// A given 集計階 replaces the passed SEQ: with division "0", SEQ 5 and a 集計階 that
			// resolves to 3, the result is 2. A code that resolves to 0 or less keeps the first
			// result.
			if (i集計階SEQ > 0)//集計に階指定しているか
			{
				iRetKaiSEQ = calKaiSeq(suichokuSuiheiKbn, i集計階SEQ);        //集計指定位置で着目位置決定
			}

			return iRetKaiSEQ;
		}

		/// <summary>
		/// Both main methods replace these lists with new instances at the start of each parent
		/// group, so entries never carry over between groups.
		/// </summary>
		private List<_typKeisan> listKeisan1 = new List<_typKeisan>();             //_HeadKeisanメソッドのローカル
		private List<_typKeisan> listKeisan5 = new List<_typKeisan>();             //同上

		private List<_typCalYST> lstYST = new List<_typCalYST>();                  //床面積内訳個別Copyデータ

		private List<_typCalYST> lstYST2 = new List<_typCalYST>();                  //床面積内訳個別Copyデータ２階要素のみ

		private List<_typCalVoidBnt> lstVoidBnt = new List<_typCalVoidBnt>();

		/// <summary>
		/// 床面積内訳書NWSから渡された情報を元に床面積計算を行う
		/// </summary>
		/// <remarks></remarks>
		public N010_YukaShiryoKeisan(
			UdtKeisanJoken ikeisan,
			UdtBukenGaiyo ibuken,
			IEnumerable<UdtTekinZaishu> itekin,
			IEnumerable<UdtTeiChakuHyo> iteichaku,
			UdtTsusoku itsusoku,
			IEnumerable<UdtKeisanShoTekinNm> itekinnm,
			IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm,
			IEnumerable<UdtBuiNm> ibuinm,
			UdtYukaKijun iyukakijun,
			IEnumerable<UdtYukaList> iyukallist,
			IEnumerable<UdtYukaListIndex> iyukalistindex,
			UdtFusezuTorikomiJoken ifusezutori,
			UdtKisoKijun ikisokijun,
			IEnumerable<UdtYukaHanyoList> iyukaHanyoList,
			IEnumerable<UdtYukaShiryoHiroi> iyukaShiryoHiroi,
			IEnumerable<UdtSobanShiryoHiroi> isobanShiryoHiroi,
			IEnumerable<UdtKaiKijun> ikaikijun,
			IEnumerable<UdtTekinKeiBetsuZaishu> iTekinKeiBetsuZaishu) :
			base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
		{
			//集計ファイル情報を取得
			ieYkLst = iyukallist;

			//集計ファイルの階インデックス情報を取得
			ieYkLstIdx = iyukalistindex;

			//基礎部・床部着目位置情報
			uKisokijun = ikisokijun;

			//床面積内訳書部位着目位置情報
			uYukaKijun = iyukakijun;

			//通則情報
			uTsusoku = itsusoku;

			//床面積集計モードを取得
			uFusezuToriJoken = ifusezutori;

			//面積内訳書階別集計情報
			ieYKHanyoLst = iyukaHanyoList;

			//面積内訳書階別集計情報
			ieYukaShiryoHiroi = iyukaShiryoHiroi;

			//面積内訳書階別集計情報
			ieSobanShiryoHiroi = isobanShiryoHiroi;

			//階マスタ情報
			keisanKaikijun = ikaikijun;

			// Only the first eight constructor arguments are passed to N000_KeisanKyotsu. The
			// rest, including the rows that the SLB and SBN paths read, are assigned here.
			keisanTekinKeiBetsuZaishu = iTekinKeiBetsuZaishu;
		}
	}
}
