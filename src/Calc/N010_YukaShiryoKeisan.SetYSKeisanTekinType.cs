/*
 * Copies one bar result, held in a _typCalYST value, into a UdtYukaShiryoKeisan record by writing
 * four of its fields into the numbered TEKIN slot group chosen by a zero-based index. The record
 * has 35 such groups, suffixed 1 to 9 and then A to Z, and the index picks one of them through a
 * single switch with one case per slot. Because the record is passed by ref, the assignments reach
 * the caller's variable directly, so the caller typically fills several slots by calling once per
 * bar with a rising index. Slots that are not named by any call keep whatever values the record
 * already held.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋情報設定処理
        /// </summary>
        /// <param name="iIndex">鉄筋の順番 (0～34)</param>
        /// <param name="recCalYST">鉄筋の計算結果</param>
        /// <param name="recYSK">設定先の床資料計算レコード</param>
        private void setYSKeisanTekinType(int iIndex, _typCalYST recCalYST, ref UdtYukaShiryoKeisan recYSK)
        {
            // The index maps onto slot suffixes in order: 0 to 8 give suffixes 1 to 9, and 9 to 34
            // give the letters A to Z. For example, index 12 is traced as 9 to A, 10 to B, 11 to
            // C, 12 to D, so it fills the _D fields. There is no default branch, so a negative
            // index or one of 35 or more matches nothing and the method returns with recYSK
            // untouched and no exception.
            switch (iIndex)
            {
                // Every case follows the same pattern: sZai goes to TEKIN_ZAI_CD, iKei to
                // TEKIN_KEI, dTotalSuryo to TEKIN_TOTAL_LEN, and dShiryo to TEKIN_SHIRYO. Only the
                // suffix changes from case to case, so adding or renaming a field means editing
                // all 35 cases in step.
                case 0:
                    // Plain assignment replaces whatever the slot held before. Calling twice with
                    // the same index therefore keeps only the second result rather than adding the
                    // two together.
                    recYSK.TEKIN_ZAI_CD_1 = recCalYST.sZai;
                    // The diameter-like value is copied as is, with no range check or conversion,
                    // so the slot gets exactly what the calculation result carried.
                    recYSK.TEKIN_KEI_1 = recCalYST.iKei;
                    // The source field is named dTotalSuryo but lands in a field named TOTAL_LEN.
                    // Whatever unit or meaning dTotalSuryo has in the calculation is what this
                    // slot will hold.
                    recYSK.TEKIN_TOTAL_LEN_1 = recCalYST.dTotalSuryo;
                    // TEKIN_SHIRYO receives the per-bar dShiryo figure computed elsewhere; no
                    // rounding or scaling happens here.
                    recYSK.TEKIN_SHIRYO_1 = recCalYST.dShiryo;
                    break;
                case 1:
                    recYSK.TEKIN_ZAI_CD_2 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_2 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_2 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_2 = recCalYST.dShiryo;
                    break;
                case 2:
                    recYSK.TEKIN_ZAI_CD_3 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_3 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_3 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_3 = recCalYST.dShiryo;
                    break;
                case 3:
                    recYSK.TEKIN_ZAI_CD_4 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_4 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_4 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_4 = recCalYST.dShiryo;
                    break;
                case 4:
                    recYSK.TEKIN_ZAI_CD_5 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_5 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_5 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_5 = recCalYST.dShiryo;
                    break;
                case 5:
                    recYSK.TEKIN_ZAI_CD_6 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_6 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_6 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_6 = recCalYST.dShiryo;
                    break;
                case 6:
                    recYSK.TEKIN_ZAI_CD_7 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_7 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_7 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_7 = recCalYST.dShiryo;
                    break;
                case 7:
                    recYSK.TEKIN_ZAI_CD_8 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_8 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_8 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_8 = recCalYST.dShiryo;
                    break;
                case 8:
                    recYSK.TEKIN_ZAI_CD_9 = recCalYST.sZai;
                    recYSK.TEKIN_KEI_9 = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_9 = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_9 = recCalYST.dShiryo;
                    break;
                // Index 9 is where the suffixes switch from digits to letters. The tenth bar goes
                // to the _A fields, since the record has no slot suffixed 10.
                case 9:
                    // From here on, the letter is the index minus 9 counted from A. For example,
                    // index 25 gives 25 minus 9 = 16, the seventeenth letter, so it fills the _Q
                    // fields, matching case 25 below.
                    recYSK.TEKIN_ZAI_CD_A = recCalYST.sZai;
                    recYSK.TEKIN_KEI_A = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_A = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_A = recCalYST.dShiryo;
                    break;
                case 10:
                    recYSK.TEKIN_ZAI_CD_B = recCalYST.sZai;
                    recYSK.TEKIN_KEI_B = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_B = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_B = recCalYST.dShiryo;
                    break;
                case 11:
                    recYSK.TEKIN_ZAI_CD_C = recCalYST.sZai;
                    recYSK.TEKIN_KEI_C = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_C = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_C = recCalYST.dShiryo;
                    break;
                case 12:
                    recYSK.TEKIN_ZAI_CD_D = recCalYST.sZai;
                    recYSK.TEKIN_KEI_D = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_D = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_D = recCalYST.dShiryo;
                    break;
                case 13:
                    recYSK.TEKIN_ZAI_CD_E = recCalYST.sZai;
                    recYSK.TEKIN_KEI_E = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_E = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_E = recCalYST.dShiryo;
                    break;
                case 14:
                    recYSK.TEKIN_ZAI_CD_F = recCalYST.sZai;
                    recYSK.TEKIN_KEI_F = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_F = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_F = recCalYST.dShiryo;
                    break;
                // Index 15 fills the _G slot. The letters advance one per index without gaps, so a
                // caller's count of bars equals the highest index used plus one.
                case 15:
                    recYSK.TEKIN_ZAI_CD_G = recCalYST.sZai;
                    recYSK.TEKIN_KEI_G = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_G = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_G = recCalYST.dShiryo;
                    break;
                case 16:
                    recYSK.TEKIN_ZAI_CD_H = recCalYST.sZai;
                    recYSK.TEKIN_KEI_H = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_H = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_H = recCalYST.dShiryo;
                    break;
                case 17:
                    recYSK.TEKIN_ZAI_CD_I = recCalYST.sZai;
                    recYSK.TEKIN_KEI_I = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_I = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_I = recCalYST.dShiryo;
                    break;
                case 18:
                    recYSK.TEKIN_ZAI_CD_J = recCalYST.sZai;
                    recYSK.TEKIN_KEI_J = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_J = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_J = recCalYST.dShiryo;
                    break;
                case 19:
                    recYSK.TEKIN_ZAI_CD_K = recCalYST.sZai;
                    recYSK.TEKIN_KEI_K = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_K = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_K = recCalYST.dShiryo;
                    break;
                case 20:
                    recYSK.TEKIN_ZAI_CD_L = recCalYST.sZai;
                    recYSK.TEKIN_KEI_L = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_L = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_L = recCalYST.dShiryo;
                    break;
                case 21:
                    recYSK.TEKIN_ZAI_CD_M = recCalYST.sZai;
                    recYSK.TEKIN_KEI_M = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_M = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_M = recCalYST.dShiryo;
                    break;
                case 22:
                    recYSK.TEKIN_ZAI_CD_N = recCalYST.sZai;
                    recYSK.TEKIN_KEI_N = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_N = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_N = recCalYST.dShiryo;
                    break;
                case 23:
                    recYSK.TEKIN_ZAI_CD_O = recCalYST.sZai;
                    recYSK.TEKIN_KEI_O = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_O = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_O = recCalYST.dShiryo;
                    break;
                case 24:
                    recYSK.TEKIN_ZAI_CD_P = recCalYST.sZai;
                    recYSK.TEKIN_KEI_P = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_P = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_P = recCalYST.dShiryo;
                    break;
                case 25:
                    recYSK.TEKIN_ZAI_CD_Q = recCalYST.sZai;
                    recYSK.TEKIN_KEI_Q = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_Q = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_Q = recCalYST.dShiryo;
                    break;
                case 26:
                    recYSK.TEKIN_ZAI_CD_R = recCalYST.sZai;
                    recYSK.TEKIN_KEI_R = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_R = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_R = recCalYST.dShiryo;
                    break;
                case 27:
                    recYSK.TEKIN_ZAI_CD_S = recCalYST.sZai;
                    recYSK.TEKIN_KEI_S = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_S = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_S = recCalYST.dShiryo;
                    break;
                case 28:
                    recYSK.TEKIN_ZAI_CD_T = recCalYST.sZai;
                    recYSK.TEKIN_KEI_T = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_T = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_T = recCalYST.dShiryo;
                    break;
                case 29:
                    recYSK.TEKIN_ZAI_CD_U = recCalYST.sZai;
                    recYSK.TEKIN_KEI_U = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_U = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_U = recCalYST.dShiryo;
                    break;
                case 30:
                    recYSK.TEKIN_ZAI_CD_V = recCalYST.sZai;
                    recYSK.TEKIN_KEI_V = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_V = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_V = recCalYST.dShiryo;
                    break;
                case 31:
                    recYSK.TEKIN_ZAI_CD_W = recCalYST.sZai;
                    recYSK.TEKIN_KEI_W = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_W = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_W = recCalYST.dShiryo;
                    break;
                case 32:
                    recYSK.TEKIN_ZAI_CD_X = recCalYST.sZai;
                    recYSK.TEKIN_KEI_X = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_X = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_X = recCalYST.dShiryo;
                    break;
                case 33:
                    recYSK.TEKIN_ZAI_CD_Y = recCalYST.sZai;
                    recYSK.TEKIN_KEI_Y = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_Y = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_Y = recCalYST.dShiryo;
                    break;
                // Index 34 fills the _Z slot, the last of the 35 groups. A 36th bar passed as
                // index 35 would fall through the switch silently, so callers must keep their bar
                // count at 35 or fewer for every result to be stored.
                case 34:
                    recYSK.TEKIN_ZAI_CD_Z = recCalYST.sZai;
                    recYSK.TEKIN_KEI_Z = recCalYST.iKei;
                    recYSK.TEKIN_TOTAL_LEN_Z = recCalYST.dTotalSuryo;
                    recYSK.TEKIN_SHIRYO_Z = recCalYST.dShiryo;
                    break;
            }
            // Nothing is returned because the result travels through the ref parameter. By this
            // point the selected slot already holds the new values in the caller's record, or
            // nothing has changed if the index was out of range.
            return;
        }
    }
}
