/*
 * Builds the concrete quantity rows for one member. Most builders follow the same pattern: get a
 * record from getHariKeisanRrecord, set BUZAI_CD 1 and CON_SHIKIBETSU 0, fill CON_TAKASA, CON_HABA
 * and CON_LEN, and set CON_KASHO from H.HARI_SU (0 when null) and CON_BAISU from T.TORI_BAISU.
 * They then usually derive CON_SURYO with SetCalcConSuryo and pass the record to SetKeisanRecord.
 * calConMain is the entry point. It picks the builders from L.HARI_SHUBETSU_KBN,
 * bukenGaiyo.CON_KEISOKU_FLG and the per-side HIDARI_KBN/MIGI_KBN codes. Builders that copy
 * sCal2.sPc/sPcsb rely on setPCkbn or setPCKbn_PC having run just before them. calHariTekkotsu
 * adds a UdtSCalc record through SetTekotsuKeisanRecord.
 */
using K_RC_COMMON_LIB.Utility;
namespace K_RC_SERVER.Calc
{
	public partial class N010_HariKeisan : N000_KeisanKyotsu
	{
		/// <summary>
		/// Dispatches on the kind code. Every kind except "5" reaches setCalConKisobariJoinData.
		/// Kind "5" only ever reaches calHariTekkotsu(false). Rows from the flag-gated blocks are
		/// written only when CON_KEISOKU_FLG is true; a null flag counts as false.
		/// </summary>
		private void calConMain()
		{
			if (K_RC_COMMON_LIB.Utility.CommonUtility.IsNullSpace(this.L.HARI_SHUBETSU_KBN) != "5")
			{
				bool? cON_KEISOKU_FLG = this.bukenGaiyo.CON_KEISOKU_FLG;
				// Flag path: base rows, then joint, side and hanchi rows, then calConOther. Kind
				// "4" steel is handled inside setCalConKihonDataSb here, so the else-if below does
				// not run a second time for it.
				if ((cON_KEISOKU_FLG.GetValueOrDefault()) && cON_KEISOKU_FLG.HasValue)
				{
					// iShori 1 is the first pass. Kind "3" gets a second base row with iShori 2,
					// which setPCkbn, getConKyodoCd and getCalConH receive.
					this.setCalConKihonDataSb(1);
					if (this.L.HARI_SHUBETSU_KBN == "3")
					{
						this.setCalConKihonDataSb(2);
					}
					// The extra joint row exists only for kinds "2" and "3" and only when
					// sCal.dJointL is strictly positive.
					if ((this.L.HARI_SHUBETSU_KBN == "2" || this.L.HARI_SHUBETSU_KBN == "3") && this.sCal.dJointL > 0m)
					{
						this.setCalConMashiDataSb();
					}
					// Left side code "B" uses the getCalConSuichoku* height and width. The length
					// is HIDARI_I_METER rounded by MRnd20. setPCKbn_PC must precede the builder
					// because the builder copies sCal2.sPc/sPcsb.
					if (this.H.HIDARI_KBN == "B")
					{
						decimal cSuichokuHanchiH = this.getCalConSuichokuHanchiH(N010_HariKeisan.eLR.左);
						decimal calConSuichokuHanchiWidth = this.getCalConSuichokuHanchiWidth(N010_HariKeisan.eLR.左);
						decimal value = CommonUtility.MRnd20(this.H.HIDARI_I_METER);
						this.setPCKbn_PC();
						this.setCalConSSHanchiMashiDataSb(cSuichokuHanchiH, calConSuichokuHanchiWidth, value, 1);
					}
					// Code "C" uses the getCalConSuihei* values with PC codes chosen by kind. For
					// kind "3" a second row reuses the same width and length but recomputes height
					// and PC codes for iShori 2.
					if (this.H.HIDARI_KBN == "C")
					{
						decimal cSuiheiHanchiH = this.getCalConSuiheiHanchiH(N010_HariKeisan.eLR.左, 1);
						decimal calConSuiheiHanchiWidth = this.getCalConSuiheiHanchiWidth(N010_HariKeisan.eLR.左);
						decimal value = CommonUtility.MRnd20(this.H.HIDARI_I_METER);
						this.setPCkbn(this.L.HARI_SHUBETSU_KBN, 1);
						this.setCalConSSHanchiMashiDataSb(cSuiheiHanchiH, calConSuiheiHanchiWidth, value, 1);
						if (this.L.HARI_SHUBETSU_KBN == "3")
						{
							cSuiheiHanchiH = this.getCalConSuiheiHanchiH(N010_HariKeisan.eLR.左, 2);
							this.setPCkbn(this.L.HARI_SHUBETSU_KBN, 2);
							this.setCalConSSHanchiMashiDataSb(cSuiheiHanchiH, calConSuiheiHanchiWidth, value, 2);
						}
					}
					// The right side repeats the left-side logic with MIGI_* fields and eLR.右, so
					// one call can emit rows for both sides.
					if (this.H.MIGI_KBN == "B")
					{
						decimal cSuichokuHanchiH = this.getCalConSuichokuHanchiH(N010_HariKeisan.eLR.右);
						decimal calConSuichokuHanchiWidth = this.getCalConSuichokuHanchiWidth(N010_HariKeisan.eLR.右);
						decimal value = CommonUtility.MRnd20(this.H.MIGI_I_METER);
						this.setPCKbn_PC();
						this.setCalConSSHanchiMashiDataSb(cSuichokuHanchiH, calConSuichokuHanchiWidth, value, 1);
					}
					if (this.H.MIGI_KBN == "C")
					{
						decimal cSuiheiHanchiH = this.getCalConSuiheiHanchiH(N010_HariKeisan.eLR.右, 1);
						decimal calConSuiheiHanchiWidth = this.getCalConSuiheiHanchiWidth(N010_HariKeisan.eLR.右);
						decimal value = CommonUtility.MRnd20(this.H.MIGI_I_METER);
						this.setPCkbn(this.L.HARI_SHUBETSU_KBN, 1);
						this.setCalConSSHanchiMashiDataSb(cSuiheiHanchiH, calConSuiheiHanchiWidth, value, 1);
						if (this.L.HARI_SHUBETSU_KBN == "3")
						{
							cSuiheiHanchiH = this.getCalConSuiheiHanchiH(N010_HariKeisan.eLR.右, 2);
							this.setPCkbn(this.L.HARI_SHUBETSU_KBN, 2);
							this.setCalConSSHanchiMashiDataSb(cSuiheiHanchiH, calConSuiheiHanchiWidth, value, 2);
						}
					}
					// Runs after the side rows regardless of the side codes. It filters by
					// HANCHI_HABA_METER and the D/E codes itself.
					this.setCalConHanchiKisobariData();
					this.calConOther();
				}
				else if (this.L.HARI_SHUBETSU_KBN == "4" && !string.IsNullOrWhiteSpace(this.L.ZAISHU_CD))
				{
					decimal? sIZE_A = this.L.SIZE_A;
					decimal? sIZE_B = this.L.SIZE_B;
					decimal? sIZE_C = this.L.SIZE_C;
					decimal? sIZE_D = this.L.SIZE_D;
					// True if any of SIZE_A..SIZE_D is non-null and not negative; a size of 0
					// qualifies. Passing false records only the UdtSCalc, never the negative
					// concrete row.
					if ((sIZE_A.GetValueOrDefault() >= 0m && sIZE_A.HasValue) || (sIZE_B.GetValueOrDefault() >= 0m && sIZE_B.HasValue) || (sIZE_C.GetValueOrDefault() >= 0m && sIZE_C.HasValue) || (sIZE_D.GetValueOrDefault() >= 0m && sIZE_D.HasValue))
					{
						this.calHariTekkotsu(false);
					}
				}
				// This runs even without the flag. In that case it can still call
				// getCalKisoJoinZogenConH, but it writes nothing.
				this.setCalConKisobariJoinData();
				bool? cON_KEISOKU_FLG2 = this.bukenGaiyo.CON_KEISOKU_FLG;
				// The flag is re-read here because the no-flag branches above also fall through to
				// this point.
				if ((cON_KEISOKU_FLG2.GetValueOrDefault()) && cON_KEISOKU_FLG2.HasValue)
				{
					this.setCalConHanchiKisobariHanchiToriaiData();
					this.setCalConSentanbuMashiData();
					this.setGroutData();
					return;
				}
			}
			else if (!string.IsNullOrWhiteSpace(this.L.ZAISHU_CD))
			{
				decimal? sIZE_A2 = this.L.SIZE_A;
				decimal? sIZE_B2 = this.L.SIZE_B;
				decimal? sIZE_C2 = this.L.SIZE_C;
				decimal? sIZE_D2 = this.L.SIZE_D;
				if ((sIZE_A2.GetValueOrDefault() >= 0m && sIZE_A2.HasValue) || (sIZE_B2.GetValueOrDefault() >= 0m && sIZE_B2.HasValue) || (sIZE_C2.GetValueOrDefault() >= 0m && sIZE_C2.HasValue) || (sIZE_D2.GetValueOrDefault() >= 0m && sIZE_D2.HasValue))
				{
					this.calHariTekkotsu(false);
				}
			}
		}
		/// <summary>
		/// Writes one base row for pass iShori. Height comes from getCalConH, and width and length
		/// from getCalConWidth/getCalConLen. For kind "4" it can also trigger the steel record.
		/// </summary>
		private void setCalConKihonDataSb(int iShori)
		{
			// Must run before the record is filled, so that sCal2.sPc/sPcsb hold the codes for
			// this kind and pass when they are copied later.
			this.setPCkbn(this.L.HARI_SHUBETSU_KBN, iShori);
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, iShori);
			hariKeisanRrecord.CON_TAKASA = new decimal?(this.getCalConH(this.L.HARI_SHUBETSU_KBN, iShori));
			hariKeisanRrecord.CON_HABA = new decimal?(this.getCalConWidth());
			hariKeisanRrecord.CON_LEN = new decimal?(this.getCalConLen());
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
			hariKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
			this.SetKeisanRecord(hariKeisanRrecord);
			// Reached only from the flag path of calConMain. Passing true lets calHariTekkotsu
			// also write its negative concrete row.
			if (this.L.HARI_SHUBETSU_KBN == "4" && !string.IsNullOrWhiteSpace(this.L.ZAISHU_CD))
			{
				decimal? sIZE_A = this.L.SIZE_A;
				decimal? sIZE_B = this.L.SIZE_B;
				decimal? sIZE_C = this.L.SIZE_C;
				decimal? sIZE_D = this.L.SIZE_D;
				if ((sIZE_A.GetValueOrDefault() >= 0m && sIZE_A.HasValue) || (sIZE_B.GetValueOrDefault() >= 0m && sIZE_B.HasValue) || (sIZE_C.GetValueOrDefault() >= 0m && sIZE_C.HasValue) || (sIZE_D.GetValueOrDefault() >= 0m && sIZE_D.HasValue))
				{
					this.calHariTekkotsu(true);
				}
			}
		}
		/// <summary>
		/// Always records a UdtSCalc. It writes the negative concrete row only when callConFlg is
		/// true, the rounded CON_SURYO is not exactly 0, and tekotsuJidotanju.CON_GEN_FLG is true.
		/// </summary>
		private void calHariTekkotsu(bool callConFlg)
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtSCalc udtSCalc = new K_RC_COMMON_LIB.DataObject.UserDataType.UdtSCalc();
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			udtSCalc.BUI_CD = this.H.BUI_CD;
			// The record is fetched first because KAI_CD is derived from its SUICHOKU_SUIHEI_KBN.
			udtSCalc.KAI_CD = new int?(this.getHiroiKaiSeq(hariKeisanRrecord.SUICHOKU_SUIHEI_KBN));
			udtSCalc.C1_SEQ_NO = this.T.SEQ;
			udtSCalc.ZAISHITSU_TGT_CD = this.L.ZAISHITSU_CD;
			udtSCalc.ZAISHU_CD = this.L.ZAISHU_CD;
			decimal? sIZE_A = this.L.SIZE_A;
			// Null sizes are stored as 0 on udtSCalc, unlike the calConMain test, which skips
			// nulls.
			udtSCalc.SIZE_A = new decimal?(sIZE_A.HasValue ? sIZE_A.GetValueOrDefault() : 0m);
			decimal? sIZE_B = this.L.SIZE_B;
			udtSCalc.SIZE_B = new decimal?(sIZE_B.HasValue ? sIZE_B.GetValueOrDefault() : 0m);
			decimal? sIZE_C = this.L.SIZE_C;
			udtSCalc.SIZE_C = new decimal?(sIZE_C.HasValue ? sIZE_C.GetValueOrDefault() : 0m);
			decimal? sIZE_D = this.L.SIZE_D;
			udtSCalc.SIZE_D = new decimal?(sIZE_D.HasValue ? sIZE_D.GetValueOrDefault() : 0m);
			udtSCalc.SUNPO_L = new decimal?(this.getCalConLen());
			// calTekkotsuTanju receives udtSCalc with the sizes, codes and SUNPO_L already
			// assigned, so those assignments must stay above this line.
			udtSCalc.TANJU_KANSAN_RT = this.calTekkotsuTanju(this.tekotsuJidotanju, this.tekotsuZairyo, udtSCalc);
			udtSCalc.ID = this.H.ID;
			udtSCalc.KUTAI_KBN_CD = this.H.KUTAI_KBN_CD;
			udtSCalc.HASHIRA_HARI_LIST_KIGO = this.H.KIGO;
			udtSCalc.C1_BUBUN_NM = this.T.TORI_NM;
			udtSCalc.C9_SEQ_NO = this.H.SEQ;
			int? hARI_SU = this.H.HARI_SU;
			udtSCalc.KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			udtSCalc.BAISU = this.T.TORI_BAISU;
			// This is nullable arithmetic, so a null TORI_BAISU or TANJU_KANSAN_RT makes the
			// result null. Example: SUNPO_L 5.4, KASHO 2 and BAISU 3 give SURYO 32.4; a rate of 20
			// then gives JURYO_YOSETSU_LEN 648.
			udtSCalc.SURYO = udtSCalc.SUNPO_L * udtSCalc.KASHO * udtSCalc.BAISU;
			udtSCalc.JURYO_YOSETSU_LEN = udtSCalc.TANJU_KANSAN_RT * udtSCalc.SURYO;
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.L.CON_KYODO_CD;
			// Height is the rate divided by 1000, rounded by MRnd30. Width is
			// tekotsuJidotanju.CON_GEN_HIJU.
			hariKeisanRrecord.CON_TAKASA = new decimal?(CommonUtility.MRnd30(udtSCalc.TANJU_KANSAN_RT / 1000m));
			hariKeisanRrecord.CON_HABA = this.tekotsuJidotanju.CON_GEN_HIJU;
			// The negated length makes CON_SURYO negative when the other factors are positive.
			hariKeisanRrecord.CON_LEN = new decimal?(-1m * this.getCalConLen());
			int? hARI_SU2 = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU2.HasValue ? hARI_SU2.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			// Computed directly rather than through SetCalcConSuryo. Example: LEN -5.4, TAKASA
			// 0.02, HABA 8, KASHO 2, BAISU 3 give -0.081 before MRnd20. A null HABA yields null. A
			// HABA of exactly 0 throws DivideByZeroException under decimal division.
			hariKeisanRrecord.CON_SURYO = hariKeisanRrecord.CON_LEN * hariKeisanRrecord.CON_TAKASA / hariKeisanRrecord.CON_HABA * hariKeisanRrecord.CON_KASHO * hariKeisanRrecord.CON_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(CommonUtility.MRnd20(hariKeisanRrecord.CON_SURYO));
			hariKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
			hariKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
			// Rows from this path carry MEMO "-S". The hanchi and side builders use "X", and the
			// base, joint and sentanbu rows leave MEMO unset.
			hariKeisanRrecord.MEMO = "-S";
			if (callConFlg)
			{
				decimal? cON_SURYO = hariKeisanRrecord.CON_SURYO;
				// Only an exact 0 is skipped; a null CON_SURYO passes this test.
				if (!(cON_SURYO.GetValueOrDefault() == 0m && cON_SURYO.HasValue))
				{
					bool? cON_GEN_FLG = this.tekotsuJidotanju.CON_GEN_FLG;
					if (cON_GEN_FLG.GetValueOrDefault() && cON_GEN_FLG.HasValue)
					{
						this.SetKeisanRecord(hariKeisanRrecord);
					}
				}
			}
			// Written whatever callConFlg is, so a member on the no-flag or kind "5" paths still
			// gets its steel record.
			this.SetTekotsuKeisanRecord(udtSCalc);
		}
		/// <summary>
		/// Joint row. Height always uses getCalConH("2", 1) whatever the actual kind, while the
		/// strength code uses the real kind. Length is sCal.dJointL rounded by MRnd20, and both PC
		/// codes are fixed at "0".
		/// </summary>
		private void setCalConMashiDataSb()
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, 1);
			hariKeisanRrecord.CON_TAKASA = new decimal?(this.getCalConH("2", 1));
			hariKeisanRrecord.CON_HABA = new decimal?(this.getCalConWidth());
			hariKeisanRrecord.CON_LEN = new decimal?(CommonUtility.MRnd20(new decimal?(this.sCal.dJointL)));
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = "0";
			hariKeisanRrecord.PC_KBN_CD_SUB = "0";
			this.SetKeisanRecord(hariKeisanRrecord);
		}
		/// <summary>
		/// Side row with caller-supplied height, width and length. The PC codes come from sCal2, so
		/// the caller must set them first. iShori selects the strength code for the pass.
		/// </summary>
		private void setCalConSSHanchiMashiDataSb(decimal dh, decimal dw, decimal dl, int iShori)
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, iShori);
			hariKeisanRrecord.CON_TAKASA = new decimal?(dh);
			hariKeisanRrecord.CON_HABA = new decimal?(dw);
			hariKeisanRrecord.CON_LEN = new decimal?(dl);
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
			hariKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
			hariKeisanRrecord.MEMO = "X";
			this.SetKeisanRecord(hariKeisanRrecord);
		}
		/// <summary>
		/// Runs only when HANCHI_HABA_METER is above 0 (null counts as 0). Each side with code "D"
		/// or "E" adds a row whose length depends on KBARI_HANCHI_LEN_CALC_TYPE: 1 uses
		/// sCal.dHanchiLenMeter, 2 uses that side's I_METER (null as 0). Any other or null type
		/// writes nothing.
		/// </summary>
		private void setCalConHanchiKisobariData()
		{
			decimal? hANCHI_HABA_METER = this.L.HANCHI_HABA_METER;
			if ((hANCHI_HABA_METER.HasValue ? hANCHI_HABA_METER.GetValueOrDefault() : 0m) > 0m)
			{
				string hIDARI_KBN;
				if ((hIDARI_KBN = this.H.HIDARI_KBN) != null && (hIDARI_KBN == "D" || hIDARI_KBN == "E"))
				{
					int? kBARI_HANCHI_LEN_CALC_TYPE = this.keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE;
					int calcType = kBARI_HANCHI_LEN_CALC_TYPE.GetValueOrDefault();
					if (kBARI_HANCHI_LEN_CALC_TYPE.HasValue)
					{
						switch (calcType)
						{
						case 1:
							this.setCalConHanchiKisobariDataSb(this.sCal.dHanchiLenMeter);
							break;
						case 2:
						{
							decimal? hIDARI_I_METER = this.H.HIDARI_I_METER;
							decimal dHanchiLen = hIDARI_I_METER.HasValue ? hIDARI_I_METER.GetValueOrDefault() : 0m;
							this.setCalConHanchiKisobariDataSb(dHanchiLen);
							break;
						}
						}
					}
				}
				string mIGI_KBN;
				if ((mIGI_KBN = this.H.MIGI_KBN) != null && (mIGI_KBN == "D" || mIGI_KBN == "E"))
				{
					int? kBARI_HANCHI_LEN_CALC_TYPE2 = this.keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE;
					int calcType2 = kBARI_HANCHI_LEN_CALC_TYPE2.GetValueOrDefault();
					if (kBARI_HANCHI_LEN_CALC_TYPE2.HasValue)
					{
						switch (calcType2)
						{
						// These returns end the method. The right side is handled last, so they
						// act like the left side's breaks.
						case 1:
							this.setCalConHanchiKisobariDataSb(this.sCal.dHanchiLenMeter);
							return;
						case 2:
						{
							decimal? mIGI_I_METER = this.H.MIGI_I_METER;
							decimal dHanchiLen2 = mIGI_I_METER.HasValue ? mIGI_I_METER.GetValueOrDefault() : 0m;
							this.setCalConHanchiKisobariDataSb(dHanchiLen2);
							return;
						}
						}
					}
				}
			}
		}
		/// <summary>
		/// Height is sCal.dHarisei and width is getCalKisobariConW. Only the length varies by
		/// caller, and the PC codes are fixed at "0".
		/// </summary>
		private void setCalConHanchiKisobariDataSb(decimal dHanchiLen)
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, 1);
			hariKeisanRrecord.CON_TAKASA = new decimal?(this.sCal.dHarisei);
			hariKeisanRrecord.CON_HABA = new decimal?(this.getCalKisobariConW());
			hariKeisanRrecord.CON_LEN = new decimal?(dHanchiLen);
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = "0";
			hariKeisanRrecord.PC_KBN_CD_SUB = "0";
			hariKeisanRrecord.MEMO = "X";
			this.SetKeisanRecord(hariKeisanRrecord);
		}
		/// <summary>
		/// For each side coded "D" or "E", height comes from getCalKisoJoinZogenConH. A row is
		/// written only when that height is non-zero and the flag is true. Length is the side's
		/// I_METER rounded by MRnd20.
		/// </summary>
		private void setCalConKisobariJoinData()
		{
			if (this.H.HIDARI_KBN == "D" || this.H.HIDARI_KBN == "E")
			{
				decimal calKisoJoinZogenConH = this.getCalKisoJoinZogenConH(N010_HariKeisan.eLR.左);
				if (calKisoJoinZogenConH != 0m)
				{
					bool? cON_KEISOKU_FLG = this.bukenGaiyo.CON_KEISOKU_FLG;
					if ((cON_KEISOKU_FLG.GetValueOrDefault()) && cON_KEISOKU_FLG.HasValue)
					{
						this.setCalConKisobariJoinDataSb(calKisoJoinZogenConH, CommonUtility.MRnd20(this.H.HIDARI_I_METER));
					}
				}
			}
			if (this.H.MIGI_KBN == "D" || this.H.MIGI_KBN == "E")
			{
				decimal calKisoJoinZogenConH = this.getCalKisoJoinZogenConH(N010_HariKeisan.eLR.右);
				if (calKisoJoinZogenConH != 0m)
				{
					bool? cON_KEISOKU_FLG2 = this.bukenGaiyo.CON_KEISOKU_FLG;
					if ((cON_KEISOKU_FLG2.GetValueOrDefault()) && cON_KEISOKU_FLG2.HasValue)
					{
						this.setCalConKisobariJoinDataSb(calKisoJoinZogenConH, CommonUtility.MRnd20(this.H.MIGI_I_METER));
					}
				}
			}
		}
		private void setCalConKisobariJoinDataSb(decimal dh, decimal dl)
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, 1);
			hariKeisanRrecord.CON_TAKASA = new decimal?(dh);
			hariKeisanRrecord.CON_HABA = new decimal?(this.getCalConWidth());
			hariKeisanRrecord.CON_LEN = new decimal?(dl);
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = "0";
			hariKeisanRrecord.PC_KBN_CD_SUB = "0";
			hariKeisanRrecord.MEMO = "X";
			// SetCalcConSuryo has already run. This check only suppresses the write, and from
			// setCalConKisobariJoinData the height is always non-zero anyway.
			if (dh != 0m)
			{
				this.SetKeisanRecord(hariKeisanRrecord);
			}
		}
		/// <summary>
		/// Needs a positive HANCHI_HABA_METER, then works per side. A side contributes only when
		/// its sCal2.dLCh/dRCh is non-zero and its code is "D" or "E". That value becomes the row
		/// height.
		/// </summary>
		private void setCalConHanchiKisobariHanchiToriaiData()
		{
			decimal? hANCHI_HABA_METER = this.L.HANCHI_HABA_METER;
			if (hANCHI_HABA_METER.GetValueOrDefault() > 0m && hANCHI_HABA_METER.HasValue)
			{
				if (this.sCal2.dLCh != 0m)
				{
					decimal? hIDARI_I_METER = this.H.HIDARI_I_METER;
					decimal dt_i = hIDARI_I_METER.HasValue ? hIDARI_I_METER.GetValueOrDefault() : 0m;
					string hIDARI_KBN;
					if ((hIDARI_KBN = this.H.HIDARI_KBN) != null && (hIDARI_KBN == "D" || hIDARI_KBN == "E"))
					{
						int? kBARI_HANCHI_LEN_CALC_TYPE = this.keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE;
						int calcType = kBARI_HANCHI_LEN_CALC_TYPE.GetValueOrDefault();
						if (kBARI_HANCHI_LEN_CALC_TYPE.HasValue)
						{
							switch (calcType)
							{
							case 1:
								this.setCalConHanchiKisobariHanchiToriaiDataSb(this.sCal.dHanchiLenMeter, this.sCal2.dLCh, dt_i);
								break;
							case 2:
								// Type 2 passes the side's I_METER as both the hanchi length and
								// dt_i. Type 1 uses sCal.dHanchiLenMeter for the length instead.
								this.setCalConHanchiKisobariHanchiToriaiDataSb(dt_i, this.sCal2.dLCh, dt_i);
								break;
							}
						}
					}
				}
				if (this.sCal2.dRCh != 0m)
				{
					decimal? mIGI_I_METER = this.H.MIGI_I_METER;
					decimal dt_i = mIGI_I_METER.HasValue ? mIGI_I_METER.GetValueOrDefault() : 0m;
					string mIGI_KBN;
					if ((mIGI_KBN = this.H.MIGI_KBN) != null && (mIGI_KBN == "D" || mIGI_KBN == "E"))
					{
						int? kBARI_HANCHI_LEN_CALC_TYPE2 = this.keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE;
						int calcType2 = kBARI_HANCHI_LEN_CALC_TYPE2.GetValueOrDefault();
						if (kBARI_HANCHI_LEN_CALC_TYPE2.HasValue)
						{
							switch (calcType2)
							{
							case 1:
								this.setCalConHanchiKisobariHanchiToriaiDataSb(this.sCal.dHanchiLenMeter, this.sCal2.dRCh, dt_i);
								return;
							case 2:
								this.setCalConHanchiKisobariHanchiToriaiDataSb(dt_i, this.sCal2.dRCh, dt_i);
								return;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Width comes from getCalKisotoriConW using the hanchi width (null as 0), the length and
		/// dt_i. Length comes from getCalKisotoriConLen using the same length and dt_i.
		/// </summary>
		private void setCalConHanchiKisobariHanchiToriaiDataSb(decimal dHnchiLen, decimal dh, decimal dt_i)
		{
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, 1);
			hariKeisanRrecord.CON_TAKASA = new decimal?(dh);
			decimal? hANCHI_HABA_METER = this.L.HANCHI_HABA_METER;
			hariKeisanRrecord.CON_HABA = new decimal?(this.getCalKisotoriConW(hANCHI_HABA_METER.HasValue ? hANCHI_HABA_METER.GetValueOrDefault() : 0m, dHnchiLen, dt_i));
			hariKeisanRrecord.CON_LEN = new decimal?(this.getCalKisotoriConLen(dHnchiLen, dt_i));
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = "0";
			hariKeisanRrecord.PC_KBN_CD_SUB = "0";
			hariKeisanRrecord.MEMO = "X";
			this.SetKeisanRecord(hariKeisanRrecord);
		}
		/// <summary>
		/// A side adds rows only when its MASHI_ATSU_*_JOIN_HASHIRA_METER is above 0 (null as 0).
		/// That value is the row length. Kind "3" gets a second row per side with iShori 2 and its
		/// own height.
		/// </summary>
		private void setCalConSentanbuMashiData()
		{
			decimal? mASHI_ATSU_HIDARI_JOIN_HASHIRA_METER = this.H.MASHI_ATSU_HIDARI_JOIN_HASHIRA_METER;
			decimal dHidariLen = mASHI_ATSU_HIDARI_JOIN_HASHIRA_METER.HasValue ? mASHI_ATSU_HIDARI_JOIN_HASHIRA_METER.GetValueOrDefault() : 0m;
			if (dHidariLen > 0m)
			{
				this.setCalConSentanbuMashiDataSb(this.getCalSentanbuMashiConH(N010_HariKeisan.eLR.左, 1), dHidariLen, 1);
				if (this.L.HARI_SHUBETSU_KBN == "3")
				{
					this.setCalConSentanbuMashiDataSb(this.getCalSentanbuMashiConH(N010_HariKeisan.eLR.左, 2), dHidariLen, 2);
				}
			}
			decimal? mASHI_ATSU_MIGI_JOIN_HASHIRA_METER = this.H.MASHI_ATSU_MIGI_JOIN_HASHIRA_METER;
			decimal dMigiLen = mASHI_ATSU_MIGI_JOIN_HASHIRA_METER.HasValue ? mASHI_ATSU_MIGI_JOIN_HASHIRA_METER.GetValueOrDefault() : 0m;
			if (dMigiLen > 0m)
			{
				this.setCalConSentanbuMashiDataSb(this.getCalSentanbuMashiConH(N010_HariKeisan.eLR.右, 1), dMigiLen, 1);
				if (this.L.HARI_SHUBETSU_KBN == "3")
				{
					this.setCalConSentanbuMashiDataSb(this.getCalSentanbuMashiConH(N010_HariKeisan.eLR.右, 2), dMigiLen, 2);
				}
			}
		}
		/// <summary>
		/// setPCkbn runs first so that sCal2 holds this pass's PC codes. Width is L.HARI_HABA_METER
		/// (null as 0).
		/// </summary>
		private void setCalConSentanbuMashiDataSb(decimal dh, decimal dl, int iShori)
		{
			this.setPCkbn(this.L.HARI_SHUBETSU_KBN, iShori);
			K_RC_COMMON_LIB.DataObject.UserDataType.UdtKeisan hariKeisanRrecord = this.getHariKeisanRrecord();
			hariKeisanRrecord.BUZAI_CD = new int?(1);
			hariKeisanRrecord.CON_SHIKIBETSU = new int?(0);
			hariKeisanRrecord.CON_KYODO_CD = this.getConKyodoCd(this.L.HARI_SHUBETSU_KBN, iShori);
			hariKeisanRrecord.CON_TAKASA = new decimal?(dh);
			decimal? hARI_HABA_METER = this.L.HARI_HABA_METER;
			hariKeisanRrecord.CON_HABA = new decimal?(hARI_HABA_METER.HasValue ? hARI_HABA_METER.GetValueOrDefault() : 0m);
			hariKeisanRrecord.CON_LEN = new decimal?(dl);
			int? hARI_SU = this.H.HARI_SU;
			hariKeisanRrecord.CON_KASHO = new int?(hARI_SU.HasValue ? hARI_SU.GetValueOrDefault() : 0);
			hariKeisanRrecord.CON_BAISU = this.T.TORI_BAISU;
			hariKeisanRrecord.CON_SURYO = new decimal?(this.SetCalcConSuryo(hariKeisanRrecord));
			hariKeisanRrecord.PC_KBN_CD = this.sCal2.sPc;
			hariKeisanRrecord.PC_KBN_CD_SUB = this.sCal2.sPcsb;
			decimal? cON_SURYO = hariKeisanRrecord.CON_SURYO;
			// CON_SURYO wraps a non-nullable result, so it always has a value. In practice only a
			// zero quantity is left out.
			if (cON_SURYO.GetValueOrDefault() != 0m || !cON_SURYO.HasValue)
			{
				this.SetKeisanRecord(hariKeisanRrecord);
			}
		}
	}
}
