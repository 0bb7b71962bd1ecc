/*
 * Computes the opening reinforcement pieces for a wall opening and hands each one to
 * setKabeKaikoYokohokyokinSb, or to setKabeKaikoTatehokyokinSb in setKaikoTatehokyoType13.
 * setKaikoYokohokyokinData reads the shape number sCal.tTategu.keijoType and runs the matching
 * per-shape method twice, once for each of the two reinforcement slots in KL (material code, KEI
 * and HON). Each per-shape method builds lengths from the opening sizes sunpoW and sunpoA and
 * passes them with a fifth argument and two trailing 0/1 flags. Which calls are made depends on
 * the position type TK.TATEGU_ICHI_TYPE, so it and the sizes in sCal.tTategu must be set before
 * these methods run. Nothing is returned; all output goes through those calls.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    // 壁回りの計算処理
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Makes at most one setKabeKaikoTatehokyokinSb call, with length twice sunpoW. The fifth
        /// argument is 2 for position types 2, 5, 8 and 11, and 1 for types 1, 3, 4, 6, 7, 9, 10
        /// and 12. The two sets do not overlap, and any other position type, 13 for example, makes
        /// no call. With sunpoW 900 and type 5, the call gets 1800 and 2.
        /// </summary>
        private void setKaikoTatehokyoType13(string sZai, int iKei, int iHon)
        {
            if (TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 11)
            {
                this.setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW * 2, 2, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 6 ||
                TK.TATEGU_ICHI_TYPE == 7 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 10 || TK.TATEGU_ICHI_TYPE == 12)
            {
                this.setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW * 2, 1, 1, 1);

            }
        }

        /// <summary>
        /// 壁 開口横補強第種によって、計算処理をする
        /// </summary>
        private void setKaikoYokohokyokinData()
        {
     
            // Each case runs the same per-shape method twice, first with the slot 1 fields and
            // then with the slot 2 fields, so both slots follow the same shape rules. A keijoType
            // outside 0 to 13 matches no case and makes no calls.
            switch (sCal.tTategu.keijoType)
            {

                case 0:
                    // A null KEI or HON becomes 0 before the int cast, so an empty slot still
                    // reaches the per-shape method, carrying zeros.
                    this.setKaikoYokohokyoType0(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType0(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 1:
                    this.setKaikoYokohokyoType1(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType1(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 2:
                    this.setKaikoYokohokyoType2(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType2(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 3:
                    this.setKaikoYokohokyoType3(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType3(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 4:
                    this.setKaikoYokohokyoType4(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType4(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 5:
                    this.setKaikoYokohokyoType5(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType5(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 6:
                    this.setKaikoYokohokyoType6(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType6(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 7:
                    this.setKaikoYokohokyoType7(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType7(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 8:
                    this.setKaikoYokohokyoType8(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType8(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 9:
                    this.setKaikoYokohokyoType9(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType9(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 10:
                    this.setKaikoYokohokyoType10(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType10(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 11:
                    this.setKaikoYokohokyoType11(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType11(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 12:
                    this.setKaikoYokohokyoType12(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType12(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
                case 13:
                    this.setKaikoYokohokyoType13(KL.YOKO_KAIKO_1_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_1_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_1_HOKYO_HON ?? 0));
                    this.setKaikoYokohokyoType13(KL.YOKO_KAIKO_2_HOKYO_ZAI_CD, (int)(KL.YOKO_KAIKO_2_HOKYO_KEI ?? 0), (int)(KL.YOKO_KAIKO_2_HOKYO_HON ?? 0));
                    break;
            }
      
        }

        /// <summary>
        /// 壁 開口横補強第種０の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType0(string sZai, int iKei, int iHon)
        {

                   // Shape 0 ignores the position type and makes a single call with the full width
                   // sunpoW. It passes kaikoYokoKasho as the fifth argument, where every other
                   // shape passes 1 or 2.
                   this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, sCal.tTategu.kaikoYokoKasho, 1, 1);



        }


        /// <summary>
        /// 壁 開口横補強第種１の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType1(string sZai, int iKei, int iHon)
        {

            // Position types 4 to 9, 14 and 15 get a full-width piece. This set shares 4, 5, 6 and
            // 14 with the set tested below for the sunpoW - sunpoA piece, so those types get both.
            // Types 10, 11 and 12 match neither set and get only the sunpoA piece.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7 ||

             TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // The sunpoA piece is passed for every position type, with flags 0 and 1.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 0, 1);
            
            // Position types 1 to 6, 13 and 14 get the remainder sunpoW - sunpoA. For example,
            // sunpoW 1800, sunpoA 600 and position type 5 give three calls with lengths 1800, 600
            // and 1200.
            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 1, 1, 1);

            }
        }

        /// <summary>
        /// 壁 開口横補強第種２の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType2(string sZai, int iKei, int iHon)
        {

            // Shape 2 swaps the two sets of shape 1: types 1 to 6, 13 and 14 get the full width
            // here, and types 4 to 9, 14 and 15 get the remainder below.
            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // This sunpoA call is made for every position type, with flags 1 and 0, where shapes
            // 1, 3 and 4 pass 0 and 1.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 1, 0);

            // The remainder sunpoW - sunpoA goes to types 4 to 9, 14 and 15, so types 4, 5, 6 and
            // 14 get three calls in all.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7

                || TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 1, 1, 1);

            }

        }

        /// <summary>
        /// 壁 開口横補強第種３の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType3(string sZai, int iKei, int iHon)
        {

            // Shape 3 tests the same sets in the same order as shape 2 and differs only in the
            // flags of the sunpoA call below.
            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // Flags 0 and 1 here, where shape 2 passes 1 and 0.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 0, 1);

            // Types 10, 11 and 12 fall outside both sets, so for them only the sunpoA piece is
            // passed.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7

                || TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 1, 1, 1);

            }

        }

        /// <summary>
        /// 壁 開口横補強第種４の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType4(string sZai, int iKei, int iHon)
        {
            // Shape 4 makes exactly the calls of shape 1: full width for types 4 to 9, 14 and 15,
            // sunpoA for every type, and the remainder for types 1 to 6, 13 and 14.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7 ||

                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // Flags 0 and 1, as in shapes 1 and 3.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 0, 1);

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 1, 1, 1);

            }

        }


        /// <summary>
        /// 壁 開口横補強第種５の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType5(string sZai, int iKei, int iHon)
        {
            // Shape 5 uses the full-width set of shape 4 but splits the remainder into two halves.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7 ||

                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // Both flags are 0 for this sunpoA call, which is made for every position type; shape
            // 7 does the same.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 0, 0);

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                // Half of sunpoW - sunpoA is passed with 2 as the fifth argument. For example,
                // sunpoW 1800 and sunpoA 600 give 600 with 2, for types 1 to 6, 13 and 14.
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA) / 2, 2, 1, 1);

            }

            
        }

        /// <summary>
        /// 壁 開口横補強第種６の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType6(string sZai, int iKei, int iHon)
        {
            // Shape 6 splits the position types into two sets that do not overlap. Types 4, 5, 6
            // and 14 pass the full width with fifth argument 2, and types 1, 2, 3, 7, 8, 9, 13 and
            // 15 pass it with 1. Types 10, 11 and 12 get no full-width piece.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 ||
                TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 2, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 7 ||
                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }
            // The sunpoA piece is passed for every position type, with fifth argument 2 and flags
            // 0 and 1; shape 6 has no remainder piece.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 2, 0, 1);
            

        }

        /// <summary>
        /// 壁 開口横補強第種７の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType7(string sZai, int iKei, int iHon)
        {
            // Shape 7 mirrors shape 5: the full width goes to types 1 to 6, 13 and 14, and the
            // halved remainder goes to types 4 to 9, 14 and 15.
            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            // Both flags are 0 here, as in shape 5.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 0, 0);
            
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7

                || TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                // Halved as in shape 5: sunpoW 2000 and sunpoA 800 give 600 with fifth argument 2.
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA) / 2, 2, 1, 1);

            }
        }

        /// <summary>
        /// 壁 開口横補強第種８の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType8(string sZai, int iKei, int iHon)
        {
            // Shape 8 tests the same two non-overlapping sets as shape 6 and differs only in the
            // last call.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 ||
                TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 2, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 7 ||
                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }
            // The sunpoA piece is passed for every position type, with fifth argument 2 and flags
            // 1 and 0, where shape 6 passes 0 and 1.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 2, 1, 0);

        }

        /// <summary>
        /// 壁 開口横補強第種９の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType9(string sZai, int iKei, int iHon)
        {
            // Shape 9 passes the full width for types 4 to 9, 14 and 15. It passes the sunpoA
            // length with flags 1 and 1 for types 1 to 6, 13 and 14, so types 4, 5, 6 and 14 get
            // both.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7 ||

                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14 )
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 1, 1);

            }
            
            // The halved remainder is passed for every position type, with fifth argument 2 and
            // flags 1 and 0. Types 10, 11 and 12 get only this call.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA) / 2, 2, 1, 0);

        }

        /// <summary>
        /// 壁 開口横補強第種１０の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType10(string sZai, int iKei, int iHon)
        {


            // Shape 10 has no full-width piece. It starts with the sunpoA piece for every position
            // type, with fifth argument 2 and flags 0 and 1.
            this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 2, 0, 1);

            // The remainder sunpoW - sunpoA follows the split of shape 6: fifth argument 2 for
            // types 4, 5, 6 and 14, and 1 for types 1, 2, 3, 7, 8, 9, 13 and 15. With sunpoW 1500,
            // sunpoA 500 and type 14, the calls are 500 with 2, then 1000 with 2.
            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 ||
                TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 2, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 7 ||
                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW - sCal.tTategu.sunpoA, 1, 1, 1);

            }

        }

        /// <summary>
        /// 壁 開口横補強第種１１の場合
        /// </summary>
        /// <param name="sZai"></param>
        /// <param name="iKei"></param>
        /// <param name="iHon"></param>
        private void setKaikoYokohokyoType11(string sZai, int iKei, int iHon)
        {
            // Shape 11 swaps the sets of shape 9: the full width goes to types 1 to 6, 13 and 14,
            // and the sunpoA length goes to types 4 to 9, 14 and 15.
            if (TK.TATEGU_ICHI_TYPE == 1 || TK.TATEGU_ICHI_TYPE == 2 || TK.TATEGU_ICHI_TYPE == 3 || TK.TATEGU_ICHI_TYPE == 4 ||

                TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 13 || TK.TATEGU_ICHI_TYPE == 14)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoW, 1, 1, 1);

            }

            if (TK.TATEGU_ICHI_TYPE == 4 || TK.TATEGU_ICHI_TYPE == 5 || TK.TATEGU_ICHI_TYPE == 6 || TK.TATEGU_ICHI_TYPE == 7 ||

                TK.TATEGU_ICHI_TYPE == 8 || TK.TATEGU_ICHI_TYPE == 9 || TK.TATEGU_ICHI_TYPE == 14 || TK.TATEGU_ICHI_TYPE == 15)
            {
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoA, 1, 1, 1);

            }

                // As in shape 9, the halved remainder is passed for every position type, with
                // fifth argument 2 and flags 1 and 0.
                this.setKabeKaikoYokohokyokinSb(sZai, iKei, iHon, (sCal.tTategu.sunpoW - sCal.tTategu.sunpoA) / 2, 2, 1,0);
            
        }
    }
}
