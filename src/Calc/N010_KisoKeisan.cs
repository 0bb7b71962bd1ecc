/*
 * Runs the foundation calculation. The constructor hands the shared inputs to the base class and
 * stores the foundation criteria, the calculation rows, the ifook list and both index lists.
 * CalMain then walks the calculation rows one at a time. For each row it puts the row and its
 * matched index entries into K, D and R, calls setCalInitData, and then runs the calculation steps
 * that the bukenGaiyo flags switch on.
 */
using Lib = K_RC_SERVER_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using System.Collections.Generic;
using System.Collections;

namespace K_RC_SERVER.Calc {
	/// <summary>
	/// 計算（基礎）
	///		[CalMain]   計算メイン
	/// </summary>
	public partial class N010_KisoKeisan : N000_KeisanKyotsu{
		#region 独自変数

		private typeCal sCal;
		private typeTetsuInfo uTB_Nb1;
		private typeTetsuInfo uTB_Nb2;
		private typeHakama uTSh1;
		private typeHakama uTSh2;
		private typeHakama uTLh1;
		private typeHakama uTLh2;
		private typeHakama uTShTnb1;
		private typeHakama uTShTnb2;
		private typeHakama uTLhTnb1;
		private typeHakama uTLhTnb2;
		private typeTetsuInfo uTKu1;
		private typeTetsuInfo uTKu2;
		private typeTetsuInfo uTKs1;
		private typeTetsuInfo uTKs2;
		private typeTetsuInfo uTHb1;
		private typeTetsuInfo uTHb2;
		private typeTetsuInfo uTSt;
		private typeTetsuInfo uTHr;
		private typeTetsuInfo uTNg;
		private typeTetsuInfo uTCn;

		private K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoKijun uKisokijun { get; set; }
		private K_RC_COMMON_LIB.DataObject.UserDataType.UdtKisoKeisanData K { get; set; }
		private K_RC_COMMON_LIB.DataObject.UserDataType.UdtDokuritsuKisoListIndex D { get; set; }
		private K_RC_COMMON_LIB.DataObject.UserDataType.UdtRenzokuKisoListIndex R { get; set; }
		/// <summary> 壁筋計算用補正値 </summary>
		private	typeYocho[] uTB_Sb1GY = new typeYocho[2];
		private	typeYocho[] uTB_Sb2GY = new typeYocho[2];
		private	typeYocho[] uTB_Lb1GY = new typeYocho[2];
		private	typeYocho[] uTB_Lb2GY = new typeYocho[2];
		/// <summary> 壁筋計算構造体 </summary>
		private	typeTetsuInfo[] uTB_Sb1 = new typeTetsuInfo[2];
		private	typeTetsuInfo[] uTB_Sb2 = new typeTetsuInfo[2];
		private	typeTetsuInfo[] uTB_Lb1 = new typeTetsuInfo[2];
		private	typeTetsuInfo[] uTB_Lb2 = new typeTetsuInfo[2];
		#endregion

		#region 初期化
		/// <summary>
		/// 初期化
		/// </summary>
		public N010_KisoKeisan(UdtKeisanJoken ikeisan
			, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku
			, IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm, IEnumerable<UdtFook> ifook
			, UdtKisoKijun ikisokijun, IEnumerable<UdtKisoKeisanData> ikisokeisandata, IEnumerable<UdtDokuritsuKisoListIndex> iDokuritsuKisoListIndex, IEnumerable<UdtRenzokuKisoListIndex> iRenzokuKisoListIndex) :
			base(ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm) {
			// This only stores the inputs; no calculation happens until CalMain is called.
			uKisokijun = ikisokijun;
			keisanKiso = ikisokeisandata;
			keisanFook = ifook;
			keisanDokuritsuKiso = iDokuritsuKisoListIndex;
			keisanRenzokuKiso = iRenzokuKisoListIndex;
		}
		#endregion
		#region 計算メイン
		/// <summary>
		/// 計算メイン
		/// </summary>
		public override bool CalMain() {
			// Sorts the rows by INPUT_KBN then SEQ and left-joins each row to both index lists on
			// KAI_SEQ and KIGO. A row with no match gets null for that list. A row that matches
			// two independent entries and one continuous entry yields two tuples, so it is
			// processed twice.
			var q = from H in keisanKiso
					orderby H.INPUT_KBN, H.SEQ
					join D in keisanDokuritsuKiso on new { H.KAI_SEQ, H.KIGO } equals new { D.KAI_SEQ, D.KIGO } into DK
					join R in keisanRenzokuKiso on new { H.KAI_SEQ, H.KIGO } equals new { R.KAI_SEQ, R.KIGO } into RK
					from DL in DK.DefaultIfEmpty()
					from RL in RK.DefaultIfEmpty()
					select new { H, DL, RL };
			// Materialises the query once, so the joins are finished before any calculation
			// starts.
			var qa = q.ToArray();
			foreach (var D in qa) {
				K = D.H;
				// this. is needed because the loop variable D hides the D property.
				this.D = D.DL;
				this.R = D.RL;
				setCalInitData();
				if(bukenGaiyo.CON_KEISOKU_FLG == true) { calConMain(); }
				// setCalKataKoguchiData runs after calKataMain and only under the same flag.
				if(bukenGaiyo.WAKU_KEISOKU_FLG == true) { calKataMain(); setCalKataKoguchiData(); }
				if(bukenGaiyo.TEKIN_KEISOKU_FLG == true) { calTetsuMain(); }
			}
			// Returns true whatever the rows or flags are.
			return true;
		}
		#endregion
	}
}
