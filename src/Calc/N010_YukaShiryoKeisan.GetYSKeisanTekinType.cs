/*
 * Copies one slot out of the 35 repeated slot field groups on a UdtYukaShiryoKeisan row into a
 * _typCalYST working record. The single method getYSKeisanTekinType takes a zero-based index and
 * maps it to a field suffix: indexes 0 to 8 pick suffixes 1 to 9, and indexes 9 to 34 pick A to Z.
 * It writes four values into the caller's record through a ref parameter. Nullable numeric source
 * fields become zero. An index outside 0 to 34 writes nothing.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
	public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
	{
		/// <summary>
		/// Because recCalYST is passed by ref, each assignment lands directly in the caller's
		/// variable, and nothing is returned. A caller can therefore reuse one record while
		/// stepping iIndex through 0 to 34. Every matched case assigns all four fields, so no value
		/// left from an earlier slot survives a matched call.
		/// </summary>
		private void getYSKeisanTekinType(int iIndex, UdtYukaShiryoKeisan recYSK, ref _typCalYST recCalYST)
		{
			// Inside this checked block, integral conversions throw OverflowException instead of
			// silently wrapping. The inner checked(...) on each iKei line only repeats the same
			// context.
			checked
			{
				// There is no default branch. An iIndex below 0 or above 34 matches no case, so
				// recCalYST keeps whatever the caller last put in it, which may be the previous
				// slot's values. Callers must keep the index in range or reset the record
				// themselves.
				switch (iIndex)
				{
				// Index 0 reads the fields with suffix 1. Every later case repeats these four
				// assignments in the same order and changes only the suffix, so the cases differ
				// in nothing but which source fields they read.
				case 0:
					// sZai is the only field with no null default. The source value is assigned
					// unchanged, so whatever the row holds for this slot's code reaches the caller
					// as is.
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_1;
					// A null TEKIN_KEI_1 yields 0. A non-null value is converted to int, and a
					// value outside the int range throws OverflowException. Since sZai has already
					// been written through the ref parameter by then, the caller's record is left
					// half-updated when that happens.
					recCalYST.iKei = ((recYSK.TEKIN_KEI_1 != null) ? checked((int)recYSK.TEKIN_KEI_1) : 0);
					// A null TEKIN_TOTAL_LEN_1 becomes 0m, and any other value is cast to decimal.
					// For example, a stored 12 gives dTotalSuryo 12m, and a null gives 0m. So any
					// sum taken across slots counts an empty slot as zero rather than failing.
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_1 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_1) : 0m);
					// dShiryo follows the same null-to-0m rule. Because a null and a stored zero
					// both produce 0m, the record cannot tell an unset slot from one explicitly
					// set to zero.
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_1 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_1) : 0m);
					break;
				// Index 1 reads suffix 2. For cases 0 to 8 the digit suffix is always the index
				// plus one, so index 8 reads suffix 9.
				case 1:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_2;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_2 != null) ? checked((int)recYSK.TEKIN_KEI_2) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_2 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_2) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_2 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_2) : 0m);
					break;
				case 2:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_3;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_3 != null) ? checked((int)recYSK.TEKIN_KEI_3) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_3 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_3) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_3 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_3) : 0m);
					break;
				case 3:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_4;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_4 != null) ? checked((int)recYSK.TEKIN_KEI_4) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_4 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_4) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_4 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_4) : 0m);
					break;
				case 4:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_5;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_5 != null) ? checked((int)recYSK.TEKIN_KEI_5) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_5 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_5) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_5 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_5) : 0m);
					break;
				case 5:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_6;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_6 != null) ? checked((int)recYSK.TEKIN_KEI_6) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_6 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_6) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_6 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_6) : 0m);
					break;
				case 6:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_7;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_7 != null) ? checked((int)recYSK.TEKIN_KEI_7) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_7 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_7) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_7 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_7) : 0m);
					break;
				case 7:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_8;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_8 != null) ? checked((int)recYSK.TEKIN_KEI_8) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_8 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_8) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_8 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_8) : 0m);
					break;
				case 8:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_9;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_9 != null) ? checked((int)recYSK.TEKIN_KEI_9) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_9 != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_9) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_9 != null) ? ((decimal)recYSK.TEKIN_SHIRYO_9) : 0m);
					break;
				// From index 9 the suffixes switch from digits to letters, and the letter's
				// position in the alphabet is iIndex minus 8. Worked example: 9 - 8 = 1 gives A
				// here, and index 12 gives 12 - 8 = 4, the fourth letter, so it reads the _D
				// fields.
				case 9:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_A;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_A != null) ? checked((int)recYSK.TEKIN_KEI_A) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_A != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_A) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_A != null) ? ((decimal)recYSK.TEKIN_SHIRYO_A) : 0m);
					break;
				case 10:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_B;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_B != null) ? checked((int)recYSK.TEKIN_KEI_B) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_B != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_B) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_B != null) ? ((decimal)recYSK.TEKIN_SHIRYO_B) : 0m);
					break;
				case 11:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_C;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_C != null) ? checked((int)recYSK.TEKIN_KEI_C) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_C != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_C) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_C != null) ? ((decimal)recYSK.TEKIN_SHIRYO_C) : 0m);
					break;
				case 12:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_D;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_D != null) ? checked((int)recYSK.TEKIN_KEI_D) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_D != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_D) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_D != null) ? ((decimal)recYSK.TEKIN_SHIRYO_D) : 0m);
					break;
				case 13:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_E;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_E != null) ? checked((int)recYSK.TEKIN_KEI_E) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_E != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_E) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_E != null) ? ((decimal)recYSK.TEKIN_SHIRYO_E) : 0m);
					break;
				case 14:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_F;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_F != null) ? checked((int)recYSK.TEKIN_KEI_F) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_F != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_F) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_F != null) ? ((decimal)recYSK.TEKIN_SHIRYO_F) : 0m);
					break;
				// Index 15 reads suffix G, since 15 - 8 = 7 and G is the seventh letter. Checking
				// a case against this rule is the quickest way to confirm that a suffix was not
				// skipped or repeated.
				case 15:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_G;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_G != null) ? checked((int)recYSK.TEKIN_KEI_G) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_G != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_G) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_G != null) ? ((decimal)recYSK.TEKIN_SHIRYO_G) : 0m);
					break;
				case 16:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_H;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_H != null) ? checked((int)recYSK.TEKIN_KEI_H) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_H != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_H) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_H != null) ? ((decimal)recYSK.TEKIN_SHIRYO_H) : 0m);
					break;
				case 17:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_I;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_I != null) ? checked((int)recYSK.TEKIN_KEI_I) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_I != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_I) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_I != null) ? ((decimal)recYSK.TEKIN_SHIRYO_I) : 0m);
					break;
				case 18:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_J;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_J != null) ? checked((int)recYSK.TEKIN_KEI_J) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_J != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_J) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_J != null) ? ((decimal)recYSK.TEKIN_SHIRYO_J) : 0m);
					break;
				case 19:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_K;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_K != null) ? checked((int)recYSK.TEKIN_KEI_K) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_K != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_K) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_K != null) ? ((decimal)recYSK.TEKIN_SHIRYO_K) : 0m);
					break;
				// Each case must keep all four assignments together. If one were dropped, that
				// field would keep the caller's earlier value for this index instead of the slot's
				// own value.
				case 20:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_L;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_L != null) ? checked((int)recYSK.TEKIN_KEI_L) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_L != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_L) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_L != null) ? ((decimal)recYSK.TEKIN_SHIRYO_L) : 0m);
					break;
				case 21:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_M;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_M != null) ? checked((int)recYSK.TEKIN_KEI_M) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_M != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_M) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_M != null) ? ((decimal)recYSK.TEKIN_SHIRYO_M) : 0m);
					break;
				case 22:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_N;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_N != null) ? checked((int)recYSK.TEKIN_KEI_N) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_N != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_N) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_N != null) ? ((decimal)recYSK.TEKIN_SHIRYO_N) : 0m);
					break;
				// Index 23 reads suffix O, since 23 - 8 = 15 and O is the fifteenth letter. Like
				// every other case, it applies the same null-to-zero defaults to its three numeric
				// fields.
				case 23:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_O;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_O != null) ? checked((int)recYSK.TEKIN_KEI_O) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_O != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_O) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_O != null) ? ((decimal)recYSK.TEKIN_SHIRYO_O) : 0m);
					break;
				case 24:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_P;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_P != null) ? checked((int)recYSK.TEKIN_KEI_P) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_P != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_P) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_P != null) ? ((decimal)recYSK.TEKIN_SHIRYO_P) : 0m);
					break;
				case 25:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_Q;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_Q != null) ? checked((int)recYSK.TEKIN_KEI_Q) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_Q != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_Q) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_Q != null) ? ((decimal)recYSK.TEKIN_SHIRYO_Q) : 0m);
					break;
				case 26:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_R;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_R != null) ? checked((int)recYSK.TEKIN_KEI_R) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_R != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_R) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_R != null) ? ((decimal)recYSK.TEKIN_SHIRYO_R) : 0m);
					break;
				case 27:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_S;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_S != null) ? checked((int)recYSK.TEKIN_KEI_S) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_S != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_S) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_S != null) ? ((decimal)recYSK.TEKIN_SHIRYO_S) : 0m);
					break;
				case 28:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_T;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_T != null) ? checked((int)recYSK.TEKIN_KEI_T) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_T != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_T) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_T != null) ? ((decimal)recYSK.TEKIN_SHIRYO_T) : 0m);
					break;
				case 29:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_U;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_U != null) ? checked((int)recYSK.TEKIN_KEI_U) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_U != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_U) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_U != null) ? ((decimal)recYSK.TEKIN_SHIRYO_U) : 0m);
					break;
				case 30:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_V;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_V != null) ? checked((int)recYSK.TEKIN_KEI_V) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_V != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_V) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_V != null) ? ((decimal)recYSK.TEKIN_SHIRYO_V) : 0m);
					break;
				case 31:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_W;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_W != null) ? checked((int)recYSK.TEKIN_KEI_W) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_W != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_W) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_W != null) ? ((decimal)recYSK.TEKIN_SHIRYO_W) : 0m);
					break;
				case 32:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_X;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_X != null) ? checked((int)recYSK.TEKIN_KEI_X) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_X != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_X) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_X != null) ? ((decimal)recYSK.TEKIN_SHIRYO_X) : 0m);
					break;
				case 33:
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_Y;
					recCalYST.iKei = ((recYSK.TEKIN_KEI_Y != null) ? checked((int)recYSK.TEKIN_KEI_Y) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_Y != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_Y) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_Y != null) ? ((decimal)recYSK.TEKIN_SHIRYO_Y) : 0m);
					break;
				// Index 34 with suffix Z is the last case, since 34 - 8 = 26, the position of Z.
				// The letter suffixes run through the whole alphabet, and no index beyond 34 maps
				// to any slot.
				case 34:
					// As in every case, the Z code is copied unchanged, while the three numeric
					// fields below are defaulted when null.
					recCalYST.sZai = recYSK.TEKIN_ZAI_CD_Z;
					// The same checked int conversion applies to the last slot: an out-of-range
					// TEKIN_KEI_Z throws after sZai has already been overwritten with the Z code.
					recCalYST.iKei = ((recYSK.TEKIN_KEI_Z != null) ? checked((int)recYSK.TEKIN_KEI_Z) : 0);
					recCalYST.dTotalSuryo = ((recYSK.TEKIN_TOTAL_LEN_Z != null) ? ((decimal)recYSK.TEKIN_TOTAL_LEN_Z) : 0m);
					recCalYST.dShiryo = ((recYSK.TEKIN_SHIRYO_Z != null) ? ((decimal)recYSK.TEKIN_SHIRYO_Z) : 0m);
					// After this break, control leaves the switch and the method. The only result
					// is the four fields now held in the caller's recCalYST.
					break;
				}
			}
		}
	}
}
