using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 計算員
    /// </summary>
    /// <remarks>
    /// 壁計算書
    /// </remarks>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region 開口建具外側見付芯線取り
        /// <summary>
        /// 開口建具外側見付芯線取りデータの設定
        /// </summary>
        private void setKaikoTatehokyokinData()
        {
            //外側見付芯線取りデータが適切かの確認
            switch (sCal.tTategu.keijoType)
            {
                //建枠なし
                case 0:
                    // Every layout is called twice, once for the first bar set and once for the
                    // second. A missing diameter or count is passed on as 0 instead of null, so
                    // the callee always gets an int.
                    setKaikoTatehokyoType0(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType0(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //──　──
                case 1:
                    setKaikoTatehokyoType1(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType1(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //┌──
                case 2:
                    setKaikoTatehokyoType2(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType2(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //──┐
                case 3:
                    setKaikoTatehokyoType3(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType3(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //└──
                case 4:
                    setKaikoTatehokyoType4(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType4(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //──┘
                case 5:
                    setKaikoTatehokyoType5(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType5(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //　│ ├──
                case 6:
                    setKaikoTatehokyoType6(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType6(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //┌──┤ │
                case 7:
                    setKaikoTatehokyoType7(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType7(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //│ │──┐
                case 8:
                    setKaikoTatehokyoType8(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType8(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //──┐ │
                case 9:
                    setKaikoTatehokyoType9(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType9(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //├──┤　　　│
                case 10:
                    setKaikoTatehokyoType10(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType10(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //──┘　 　│　│
                case 11:
                    setKaikoTatehokyoType11(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType11(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //　　　 ├──┼──┤　
                case 12:
                    setKaikoTatehokyoType12(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType12(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                //───┬───
                //　　　　│　　　
                case 13:
                    setKaikoTatehokyoType13(KL.TATE_KAIKO_1_HOKYO_ZAI_CD, KL.TATE_KAIKO_1_HOKYO_KEI ?? 0, KL.TATE_KAIKO_1_HOKYO_HON ?? 0);
                    setKaikoTatehokyoType13(KL.TATE_KAIKO_2_HOKYO_ZAI_CD, KL.TATE_KAIKO_2_HOKYO_KEI ?? 0, KL.TATE_KAIKO_2_HOKYO_HON ?? 0);
                    break;
                // A keijoType outside 0 to 13 records nothing for either bar set, and no error is
                // raised.
                default:
                    break;
            }

        }
        #endregion 開口建具外側見付芯線取り

        #region setType0
        /// <summary>
        /// Frame layout 0 records one group over height sunpoH, with kaikoTateKasho as the first
        /// count argument where the other layouts pass a fixed 1 or 2.
        /// </summary>
        private void setKaikoTatehokyoType0(string sZai, int iKei, int iHon)
        {
            //──
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, sCal.tTategu.kaikoTateKasho, 1, 1);
        }
        #endregion setType0

        #region setType1
        /// <summary>
        /// Layout 1: what is recorded depends on TK.TATEGU_ICHI_TYPE. Positions 2,3,5,6,8,9,11,12
        /// add a group over the full height, every position adds one over the width, and positions
        /// 1,2,4,5,7,8,10,11 add one over the height left above the width. Positions in both sets,
        /// such as 2, get all three groups.
        /// </summary>
        private void setKaikoTatehokyoType1(string sZai, int iKei, int iHon)
        {

            //──
            //　　　　　　～煙返し～　　　　～無～

            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //　　　　　　～煙返し～　　　　～無～
            //√　建具１種類が ２・３・５・６・８・９・１１・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position; the last two flags are 0,1 here,
            // while layout 2 passes 1,0 for its width group.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 0, 1);

            //√  建具１種類が １・２・４・５・７・８・１０・１１ で分岐
            //　煙返しは中空１段欠き・縦４本で外側見付けの内法を求める。
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    // sunpoH - sunpoB goes negative when the width is larger than the height;
                    // nothing here checks the sign before the value is handed on.
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }

        }
        #endregion setType1

        #region setType2
        /// <summary>
        /// Layout 2 has the same order and the same position sets as layout 1; only the flags on
        /// the width group differ.
        /// </summary>
        private void setKaikoTatehokyoType2(string sZai, int iKei, int iHon)
        {
            //┌──

            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が ２・３・５・６・８・９・１１・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 1, 0);

            //√  建具１種類が １・２・４・５・７・８・１０・１１ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }
        }
        #endregion setType2

        #region setType3
        /// <summary>
        /// Layout 3 swaps the position sets of layout 2: positions 1,2,4,5,7,8,10,11 get the
        /// full-height group and 2,3,5,6,8,9,11,12 get the group over the remaining height.
        /// </summary>
        private void setKaikoTatehokyoType3(string sZai, int iKei, int iHon)
        {
            //──┐


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 1, 0);

            //√　建具１種類が ２・３・５・６・８・９・１１・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }
        }
        #endregion setType3

        #region setType4
        /// <summary>
        /// Layout 4 uses the position sets of layout 3 with the width flags of layout 1, which are
        /// 0,1.
        /// </summary>
        private void setKaikoTatehokyoType4(string sZai, int iKei, int iHon)
        {
            //└──


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 0, 1);

            //√　建具１種類が ２・３・５・６・８・９・１１・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }
        }
        #endregion setType4

        #region setType5
        /// <summary>
        /// Layout 5: positions 2,5,8,11 record the full height with count 2 and all other positions
        /// with count 1, so the two switches never both fire. The width group always uses count 2.
        /// </summary>
        private void setKaikoTatehokyoType5(string sZai, int iKei, int iHon)
        {
            //──┘


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が ２・５・８・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 5: //上下 縦４本
                case 8: //上下 縦４本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 2, 1, 1);
                    break;
            }

            //√　建具１種類が １・３・４・６・７・９・１０・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 3: //全て 縦４本
                case 4: //上 縦２本
                case 6: //全て 縦４本
                case 7: //上 縦２本
                case 9: //全て 縦４本
                case 10://上 縦２本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, with count 2.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 2, 0, 1);
        }
        #endregion setType5

        #region setType6
        /// <summary>
        /// Layout 6: both flags on the width group are 0.
        /// </summary>
        private void setKaikoTatehokyoType6(string sZai, int iKei, int iHon)
        {
            //　│
            //──┤


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が ２・３・５・６・８・９・１１・１２で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 0, 0);

            //√　建具１種類が １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        (sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) / 2, 2, 1, 1);
                    break;
            }

        }
        #endregion setType6

        #region setType7
        /// <summary>
        /// Layout 7 has the same position split as layout 5, but its width group takes flags 1,0.
        /// </summary>
        private void setKaikoTatehokyoType7(string sZai, int iKei, int iHon)
        {
            //├──┤
            //　│ │


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が ２・５・８・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 5: //上下 縦４本
                case 8: //上下 縦４本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 2, 1, 1);
                    break;
            }

            //√　建具１種類が １・３・４・６・７・９・１０・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 3: //全て 縦４本
                case 4: //上 縦２本
                case 6: //全て 縦４本
                case 7: //上 縦２本
                case 9: //全て 縦４本
                case 10://上 縦２本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, with count 2.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 2, 1, 0);
        }
        #endregion setType7

        #region setType8
        /// <summary>
        /// Layout 8 uses the position sets of layout 3, and its remaining-height group is halved
        /// with count 2, as in layout 6.
        /// </summary>
        private void setKaikoTatehokyoType8(string sZai, int iKei, int iHon)
        {
            //│ │──┐


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            //√　建具１種類が １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }

            // Always recorded, whatever the fitting position.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 0, 0);

            //√　建具１種類が ２・３・５・６・８・９・１１・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        (sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) / 2, 2, 1, 1);
                    break;
            }
        }
        #endregion setType8

        #region setType9
        /// <summary>
        /// Layout 9 has no full-height group. The width is recorded first, then the remaining
        /// height with count 2 for positions 2,5,8,11 or count 1 for the others, so exactly one of
        /// these is added.
        /// </summary>
        private void setKaikoTatehokyoType9(string sZai, int iKei, int iHon)
        {
            //    　│
            //──┐│


            //上側は、木額を垂直方向に伸ばした幅なので、煙返しありなしで内法を考える必要がない。

            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 2, 0, 1);

            //√　建具１種類が ２・５・８・１１ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 5: //上下 縦４本
                case 8: //上下 縦４本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                       sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 2, 1, 1);
                    break;
            }

            //√　建具１種類が １・３・４・６・７・９・１０・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 3: //全て 縦４本
                case 4: //上 縦２本
                case 6: //全て 縦４本
                case 7: //上 縦２本
                case 9: //全て 縦４本
                case 10://上 縦２本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }
        }
        #endregion setType9
        #region setType10
        /// <summary>
        /// Layout 10: the full height is recorded for positions 2,3,5,6,8,9,11,12, and the width
        /// only for positions 1,2,4,5,7,8,10,11.
        /// </summary>
        private void setKaikoTatehokyoType10(string sZai, int iKei, int iHon)
        {
            //├──┤　　　│

            //　　　　　　～煙返し～　　　　～無～
            //√　建具 ２・３・５・６・８・９・１１・１２で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }
            //　　　　　　～煙返し～　　　　～無～
            //√　建具 １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 1, 1, 1);
                    break;
            }

            // This group is always recorded for layout 10, whatever the fitting position; it uses
            // half of sunpoH - sunpoB with count 2, truncated by int division.
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
            (sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) / 2, 2, 1, 0);
        }
        #endregion setType10

        #region setType11
        /// <summary>
        /// Layout 11 follows the same pattern as layout 9, with 1,0 flags on the width group.
        /// </summary>
        private void setKaikoTatehokyoType11(string sZai, int iKei, int iHon)
        {
            //──┘　 　│　│

            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB, 2, 1, 0);

            //√　建具１種類が ２・５・８・１１ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 5: //上下 縦４本
                case 8: //上下 縦４本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB, 2, 1, 1);
                    break;
            }

            //√　建具１種類が １・３・４・６・７・９・１０・１２ で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 3: //全て 縦４本
                case 4: //上 縦２本
                case 6: //全て 縦４本
                case 7: //上 縦２本
                case 9: //全て 縦４本
                case 10://上 縦２本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai,
                        iKei, iHon,
                        sCal.tTategu.sunpoH - sCal.tTategu.sunpoB,
                        1, 1, 1);
                    break;
            }
        }

        #endregion setType11

        #region setType12
        /// <summary>
        /// Layout 12 has the position sets of layout 10 swapped between the height group and the
        /// width group.
        /// </summary>
        private void setKaikoTatehokyoType12(string sZai, int iKei, int iHon)
        {
            //　　　 ├──┼──┤　

            //　　　　　　～煙返し～　　　　～無～
            //√　建具 １・２・４・５・７・８・１０・１１で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 1: //上 縦２本
                case 2: //上下 縦４本
                case 4: //上 縦２本
                case 5: //上下 縦４本
                case 7: //上 縦２本
                case 8: //上下 縦４本
                case 10://上 縦２本
                case 11://上下 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                        sCal.tTategu.sunpoH, 1, 1, 1);
                    break;
            }
            //√　建具 ２・３・５・６・８・９・１１・１２で分岐
            switch (TK.TATEGU_ICHI_TYPE)
            {
                case 2: //上下 縦４本
                case 3: //全て 縦４本
                case 5: //上下 縦４本
                case 6: //全て 縦４本
                case 8: //上下 縦４本
                case 9: //全て 縦４本
                case 11://上下 縦４本
                case 12://全て 縦４本
                    setKabeKaikoTatehokyokinSb(sZai, iKei, iHon, sCal.tTategu.sunpoB,
                        1, 1, 1);
                    break;
            }
            //　　　　　　～煙返し～　　　　～無～
            setKabeKaikoTatehokyokinSb(sZai, iKei, iHon,
                (sCal.tTategu.sunpoH - sCal.tTategu.sunpoB) / 2,
                2, 1, 0);
        }
        #endregion setType12
    }
}
