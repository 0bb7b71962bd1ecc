/*
 * Builds wall-rebar calculation records for the bars around an opening, as a part of
 * N010_KabeKeisan that reads the averaged opening size in sCal.tTategu. The two count helpers
 * choose a pitch from KL and a pitch multiplier for each processing index, then add the opening's
 * count coefficient for some indexes. Each set...GenSb method takes a fresh record from
 * getKabeKeisanRrecord, copies bar identity from a typeTetsuInfo row, and fills lengths, count,
 * quantity and codes, each after the values its helper receives are set. It then hands the record
 * to SetKeisanRecord. The horizontal-bar path also fills shared iTekin/iRelayjoint fields and then
 * triggers relay-joint, gasatsu and welding processing.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// <para>クラス名 : N010_KabeKeisan</para>
    /// <para>説明： 壁鉄筋算出計算処理を管理するクラスです。</para>
    /// <para>バージョン：1.0</para> 
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        #region Private Method
        /// <summary>
        /// <para>メソッド名 : getKaikoTetsuTatekinGenHon</para>
        /// <para>説明：(回り筋)縦筋本数を計算するメソッドです。</para>
        /// <para>引数 : iShori 処理番号</para>
        /// <para>戻り値 : 本数</para>
        /// </summary>
        private int getKaikoTetsuTatekinGenHon(int iShori)
        {
            // Any processing index that no case matches leaves the count at 0.
            var iRetrun = 0;
            // The vertical bars are counted along the averaged width avgW. Indexes marked 外 use
            // the full pitch and add tatekinMinusHonsuKeisu. Indexes marked 中 use twice the pitch
            // and add the coefficient. Indexes marked 奥 use twice the pitch with no coefficient.
            switch (iShori)
            {

                // Case 1 has no body of its own, so it falls through and shares the case 14
                // calculation.
                case 1:
                //東面 縦筋 外
                case 14:
                    //北面 縦筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                // Doubling the pitch roughly halves the count, so this layer gets about half the
                // bars of the 外 layer.
                case 2:
                    //東面 縦筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 3:
                    //東面 縦筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2));
                    break;
                // This case repeats the formula of case 1 with the outer pitch.
                case 4:
                    //西面 縦筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 5:
                    //西面 縦筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 6:
                    //西面 縦筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2));
                    break;
                // Cases 7 to 9 are the only ones that use the inner (UCHI) vertical pitch. Every
                // other case uses SOTO.
                case 7:
                    //東面 縦筋 内
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.UCHI_TATEKIN_PITCH_METER.Value) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 8:
                    //東面 縦筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.UCHI_TATEKIN_PITCH_METER.Value * 2) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 9:
                    //東面 縦筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.UCHI_TATEKIN_PITCH_METER.Value * 2));
                    break;
                case 10:
                    //西面 縦筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 11:
                    //西面 縦筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2) + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                case 12:
                    //西面 縦筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value * 2));
                    break;
                // Here the count, not the pitch, is doubled, and the coefficient is added
                // afterwards. If CalTekinHonsu gives 6 and the coefficient is 1, case 13 yields
                // 6*2+1 = 13, while case 1 yields 7.
                case 13:
                    //西面 縦筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value) * 2 + sCal.tTategu.tatekinMinusHonsuKeisu);
                    break;
                // Case 15 uses the outer pitch but adds no coefficient.
                case 15:
                    //南面 縦筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgW, KL.SOTO_TATEKIN_PITCH_METER.Value));
                    break;
            }
            return iRetrun;
        }

        /// <summary>
        /// <para>メソッド名 : setKaikoTetsuYokokinGenSb</para>
        /// <para>説明：(回り筋)(周長筋)[横筋]鉄筋原紙情報登録を呼ぶメソッドです。</para>
        /// <para>引数 : なし</para>
        /// <para>戻り値 : なし</para>
        /// </summary>
        private void setKaikoTetsuYokokinGenSb(typeTetsuInfo qr, decimal tgt_kasho)
        {
            // The record starts from getKabeKeisanRrecord, and only the fields below are
            // overwritten.
            var upd_val = getKabeKeisanRrecord();
            upd_val.BUZAI_CD = qr.buzai_cd;
            upd_val.TEKIN_NM = qr.tekin_nm;
            upd_val.TEKIN_TYPE = qr.tekin_type;
            upd_val.ZAI_CD = qr.zai_cd;
            upd_val.TEKIN_KEI = qr.tekin_kei;
            // The bar length is the averaged opening width and is stored negated. The two ends and
            // the total are handled through the same helpers the other opening bars use
            // (SetCalcTekinTotalMinusLen).
            upd_val.TEKIN_LEN = sCal.tTategu.avgW * -1;
            // Each anchorage length from the row is multiplied by the opening's joinLeft or
            // joinRight value, so each end follows that opening setting.
            upd_val.HIDARI_TEI_LEN = qr.tei_L * (decimal)sCal.tTategu.joinLeft;
            upd_val.MIGI_TEI_LEN = qr.tei_R * (decimal)sCal.tTategu.joinRight;
            // TEI_LEN must be summed only after both sides are scaled.
            upd_val.TEI_LEN = upd_val.HIDARI_TEI_LEN + upd_val.MIGI_TEI_LEN;
            // The target-location count is derived from the bar diameter and the caller's
            // tgt_kasho.
            upd_val.TGT_KASHO = getCalKabeKaikoYokokinTgtKasho((int)upd_val.TEKIN_KEI, tgt_kasho);
            // getCalYokokinTgtLen is called only when there is at least one target location.
            // Otherwise the target length is 0.
            upd_val.TGT_LEN = (decimal)(upd_val.TGT_KASHO > (decimal)0 ? (decimal)getCalYokokinTgtLen(upd_val) : (decimal)0);
            // The total length is computed after every length field above is set, because the
            // whole record is passed to SetCalcTekinTotalMinusLen.
            upd_val.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(upd_val);
            upd_val.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(upd_val.TEKIN_TOTAL_LEN);
            // The count comes from the horizontal helper with the row's shori_index, so an index
            // that helper does not handle gives 0 bars.
            upd_val.TEKIN_HON = getKaikoTetsuYokokinGenHon(qr.shori_index);
            upd_val.TEKIN_KASHO = qr.tekin_kasho;
            // The multiplier is the opening count TK.TATEGU_KASHO, so the quantity scales with the
            // number of identical openings.
            upd_val.TEKIN_BAISU = TK.TATEGU_KASHO;
            // The quantity is computed only after count, locations and multiplier are all set.
            upd_val.TEKIN_SURYO = SetCalcTekinSuryo(upd_val);
            upd_val.TEKIN_JURYO = (decimal)0;
            upd_val.PC_KBN_CD = qr.pc_kbn_cd;
            upd_val.PC_KBN_CD_SUB = qr.pc_kbn_cd_sub;
            upd_val.MEMO = "";
            // These shared fields are assigned before the three follow-up calls at the end of the
            // method. Each holds the integer part of the record's values.
            iTekinKei = (int)upd_val.TEKIN_KEI;
            iTekinHon = (int)upd_val.TEKIN_HON;
            iTekinKasho = (int)upd_val.TEKIN_KASHO;
            iTekinBaisu = (int)upd_val.TEKIN_BAISU;
            // The vertical relay-joint values are zeroed because this record describes horizontal
            // bars only.
            iRelayjointTatekinKei = 0;
            iRelayjointTatekinHon = 0;
            iRelayjointYokokinKei = (int)upd_val.TEKIN_KEI;
            // Example: 5 bars at 2 locations with a multiplier of 3 gives 5*2*3 = 30 horizontal
            // bars for relay jointing.
            iRelayjointYokokinHon = (int)upd_val.TEKIN_HON * (int)upd_val.TEKIN_KASHO * (int)upd_val.TEKIN_BAISU;
            // The record is saved before the relay-joint, gasatsu and welding steps run, and the
            // welding step is told that the bars are horizontal (TATEYOKO.Y).
            SetKeisanRecord(upd_val);
            setCalRelayjointTateguKaiko();
            setGasatsuData();
            setKaikoYosetsuData(TATEYOKO.Y);
        }

        /// <summary>
        /// <para>メソッド名 : getKaikoTetsuYokokinGenHon</para>
        /// <para>説明：(回り筋)横筋本数を計算するメソッドです。</para>
        /// <para>引数 : iShori 処理番号</para>
        /// <para>戻り値 : 本数</para>
        /// </summary>
        private int getKaikoTetsuYokokinGenHon(int iShori)
        {
            // Any processing index that no case matches leaves the count at 0.
            var iRetrun = 0;
            // This mirrors the vertical helper, but it counts along the averaged height avgH with
            // the YOKO pitches and yokokinMinusHonsuKeisu. Case 10 has no formula of its own.
            switch (iShori)
            {
                // Case 1 falls through to case 14.
                case 1:
                //東面 横筋 外
                case 14:
                    //北面 横筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 2:
                    //東面 横筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 3:
                    //東面 横筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2));
                    break;
                // Case 4 falls through to case 10, and both use the full outer pitch plus the
                // coefficient.
                case 4:
                //西面 横筋 外
                case 10:
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 5:
                    //西面 横筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 6:
                    //西面 横筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2));
                    break;
                // Cases 7 to 9 are the only ones that use the inner (UCHI) horizontal pitch.
                case 7:
                    //東面 横筋 内
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.UCHI_YOKOKIN_PITCH_METER.Value) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 8:
                    //東面 横筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 9:
                    //東面 横筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.UCHI_YOKOKIN_PITCH_METER.Value * 2));
                    break;
                case 11:
                    //西面 横筋 中
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2) + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 12:
                    //西面 横筋 奥
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value * 2));
                    break;
                // As in the vertical helper, the count is doubled before the coefficient is added.
                case 13:
                    //西面 横筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value) * 2 + sCal.tTategu.yokokinMinusHonsuKeisu);
                    break;
                case 15:
                    //南面 横筋 外
                    iRetrun = (CalTekinHonsu(sCal.tTategu.avgH, KL.SOTO_YOKOKIN_PITCH_METER.Value));
                    break;
            }
            return iRetrun;
        }

        /// <summary>
        /// <para>メソッド名 : setKaikoTetsuJogetanbukinGenSb</para>
        /// <para>説明：(回り筋)上下端部筋鉄筋原紙情報登録を呼ぶメソッドです。</para>
        /// <para>引数 : なし</para>
        /// <para>戻り値 : なし</para>
        /// </summary>
        private void setKaikoTetsuJogetanbukinGenSb(typeTetsuInfo qr)
        {
            // Unlike the horizontal bars, length, anchorage and target values are taken directly
            // from the row and are not derived from the opening.
            var upd_val = getKabeKeisanRrecord();
            upd_val.BUZAI_CD = qr.buzai_cd;
            upd_val.TEKIN_NM = qr.tekin_nm;
            upd_val.TEKIN_TYPE = qr.tekin_type;
            upd_val.ZAI_CD = qr.zai_cd;
            upd_val.TEKIN_KEI = qr.tekin_kei;
            // The row's bar length is stored negated, in the same way as the other opening-bar
            // records in this part of the class.
            upd_val.TEKIN_LEN = qr.tekin_len * -1;
            upd_val.HIDARI_TEI_LEN = qr.tei_L;
            upd_val.MIGI_TEI_LEN = qr.tei_R;
            upd_val.TEI_LEN = upd_val.HIDARI_TEI_LEN + upd_val.MIGI_TEI_LEN;
            upd_val.TGT_KASHO = qr.tgt_kasho;
            upd_val.TGT_LEN = qr.tgt_len;
            upd_val.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(upd_val);
            upd_val.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(upd_val.TEKIN_TOTAL_LEN);
            // The count is spread along the averaged width using the row's own pitch.
            upd_val.TEKIN_HON = CalTekinHonsu(sCal.tTategu.avgW, qr.pit);
            // When HON_CALC_TYPE is anything other than 1, one extra bar is added. For example, a
            // base count of 6 becomes 7.
            if (kabeKijun.HON_CALC_TYPE != 1)
            {
                upd_val.TEKIN_HON = upd_val.TEKIN_HON + 1;
            }

            upd_val.TEKIN_KASHO = qr.tekin_kasho;
            upd_val.TEKIN_BAISU = TK.TATEGU_KASHO;
            upd_val.TEKIN_SURYO = SetCalcTekinSuryo(upd_val);
            upd_val.TEKIN_JURYO = (decimal)0;
            upd_val.PC_KBN_CD = qr.pc_kbn_cd;
            upd_val.PC_KBN_CD_SUB = qr.pc_kbn_cd_sub;
            upd_val.MEMO = "";
            // This record is always saved, even when its quantity is 0.
            SetKeisanRecord(upd_val);
        }

        //*********************************************************************
        /// <summary>
        /// (肌別) 端部ハバ止め筋 原紙情報対象作成
        /// </summary>
        //*********************************************************************
        private void setKaikoTetsuHabadomekinGenSb(typeTetsuInfo qr)
        {
            // The record setup matches the top and bottom end-bar method, except for how the count
            // is found and the condition for saving.
            var upd_val = getKabeKeisanRrecord();
            upd_val.BUZAI_CD = qr.buzai_cd;
            upd_val.TEKIN_NM = qr.tekin_nm;
            upd_val.TEKIN_TYPE = qr.tekin_type;
            upd_val.ZAI_CD = qr.zai_cd;
            upd_val.TEKIN_KEI = qr.tekin_kei;
            upd_val.TEKIN_LEN = qr.tekin_len * -1;
            upd_val.HIDARI_TEI_LEN = qr.tei_L;
            upd_val.MIGI_TEI_LEN = qr.tei_R;
            upd_val.TEI_LEN = upd_val.HIDARI_TEI_LEN + upd_val.MIGI_TEI_LEN;
            upd_val.TGT_KASHO = qr.tgt_kasho;
            upd_val.TGT_LEN = qr.tgt_len;
            upd_val.TEKIN_TOTAL_LEN = SetCalcTekinTotalMinusLen(upd_val);
            upd_val.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(upd_val.TEKIN_TOTAL_LEN);
            // A pitch of 0 skips both divisions and gives 0 bars, which then gives a zero
            // quantity.
            if(qr.pit != 0)
            {
                // The bars form a grid, and each direction's count is truncated separately. With
                // avgW 1.8, avgH 0.9 and pitch 0.3, the result is 6 * 3 = 18.
                upd_val.TEKIN_HON = (int)Math.Truncate(sCal.tTategu.avgW / qr.pit);
                upd_val.TEKIN_HON = upd_val.TEKIN_HON * (int)Math.Truncate(sCal.tTategu.avgH / qr.pit);
            }
            else
            {
                upd_val.TEKIN_HON = 0;
            }

            upd_val.TEKIN_KASHO = qr.tekin_kasho;
            upd_val.TEKIN_BAISU = TK.TATEGU_KASHO;
            // The quantity comes from count, locations and the opening multiplier, so a zero count
            // or a zero pitch gives 0.
            upd_val.TEKIN_SURYO = SetCalcTekinSuryo(upd_val);
            upd_val.TEKIN_JURYO = (decimal)0;
            upd_val.PC_KBN_CD = qr.pc_kbn_cd;
            upd_val.PC_KBN_CD_SUB = qr.pc_kbn_cd_sub;
            upd_val.MEMO = "";

            // 鉄筋数量が0の場合は、保存しない
            if (upd_val.TEKIN_SURYO != 0)
            {
                // Only a nonzero quantity is saved. The other two record builders in this part of
                // the class save unconditionally.
                SetKeisanRecord(upd_val);
            }
        }

        /// <summary>
        /// <para>メソッド名 : setKaikoHokyokinData</para>
        /// <para>説明：(回り筋)補強筋(補強筋に必要な鉄筋を抽出し新生を呼ぶメソッドです。</para>
        /// <para>引数 : なし</para>
        /// <para>戻り値 : なし</para>
        /// </summary>
        private void setKaikoHokyokinData()
        {
            //************************
            //(肌別) 縦補強筋
            //************************
            setKaikoTatehokyokinData();
            //************************
            //(肌別) 横補強筋
            //************************
            setKaikoYokohokyokinData();

            //************************
            //(肌別) 斜め補強筋
            //************************
            setKaikoNanamehokyoData();
        }
        #endregion
    }
}
