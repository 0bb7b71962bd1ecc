/*
 * Fills UdtKeisan calculation records with bar attributes (material code, diameter, cut length,
 * left and right fixing lengths, joint count and length, bar count) taken from one of several
 * sources: chosen rows of the uTB_Lb and uTB_Nb data, a typeTetsuInfo value, or the sixteen HOKA
 * slots of D. The two iShori-driven setters fill a record supplied by the caller and leave storing
 * it to that caller, while setCalTetsuDataResult and calTetsuOther_D obtain records from
 * getKisoKeisanRrecord and pass them to SetKeisanRecord themselves. The three setters each set
 * TEKIN_KASHO to 1 and finish with setCalTetsuBkinDataKyotsu. calTetsuOther_D instead hands each
 * used slot to CalOtherTekin.
 */
using System.Collections.Generic;
using K_RC_SERVER.Calc;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 独立柱・基礎梁起こし鉄筋情報
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 5.1.3　長辺方向端部補強筋
        /// </summary>
        /// <param name="iShori">処理NO</param>
        /// <param name="uKeisan">計算前データ保存リスト</param>
        private void setCalTetsuBkinLbRecord(int iShori, UdtKeisan uKeisan)
        {
            // iShori picks the row source: 1, 3, 4 and 6 copy every field from one row
            // (uTB_Lb1[0], uTB_Lb1[1], uTB_Lb2[0], uTB_Lb2[1]), while 2 and 5 mix a row with its
            // GY counterpart. Any other value hits the default branch and returns at once, so the
            // record keeps whatever it held and setCalTetsuBkinDataKyotsu is not run for it.
            switch (iShori)
            {
                case 1:
                    //1種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    uKeisan.ZAI_CD = uTB_Lb1[0].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb1[0].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb1[0].tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb1[0].tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb1[0].tei_R;
                    uKeisan.TEI_LEN = uTB_Lb1[0].tei_len;
                    uKeisan.TGT_KASHO = uTB_Lb1[0].tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Lb1[0].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb1[0].tekin_hon;
                    // TEKIN_KASHO is set to the constant 1 rather than read from the row; the same
                    // holds in every branch of both iShori setters and in setCalTetsuDataResult.
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 2:
                    //1種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    uKeisan.ZAI_CD = uTB_Lb1[0].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb1[0].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb1[0].tekin_len;
                    // From here on case 2 switches source: material code, diameter, cut length and
                    // joint length still come from uTB_Lb1[0], but the left and right fixing
                    // lengths, the joint count and the bar count come from uTB_Lb1GY[0].
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb1GY[0].dTtL;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb1GY[0].dTtR;
                    // TEI_LEN is summed from the same two GY values just assigned instead of being
                    // read from a stored total, so it always equals left plus right; for example
                    // dTtL 300 and dTtR 250 give 550.
                    uKeisan.TEI_LEN = uTB_Lb1GY[0].dTtL + uTB_Lb1GY[0].dTtR;
                    uKeisan.TGT_KASHO = uTB_Lb1GY[0].dJn;
                    uKeisan.TGT_LEN = uTB_Lb1[0].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb1GY[0].iTh;
                    //　加工数量
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 3:
                    //2種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    // Case 3 reads index 1 of uTB_Lb1, so that collection must hold at least two
                    // entries when iShori is 3, otherwise the indexing throws before any field is
                    // written.
                    uKeisan.ZAI_CD = uTB_Lb1[1].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb1[1].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb1[1].tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb1[1].tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb1[1].tei_R;
                    uKeisan.TEI_LEN = uTB_Lb1[1].tei_len;
                    uKeisan.TGT_KASHO = uTB_Lb1[1].tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Lb1[1].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb1[1].tekin_hon;
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 4:
                    //3種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    uKeisan.ZAI_CD = uTB_Lb2[0].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb2[0].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb2[0].tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb2[0].tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb2[0].tei_R;
                    uKeisan.TEI_LEN = uTB_Lb2[0].tei_len;
                    uKeisan.TGT_KASHO = uTB_Lb2[0].tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Lb2[0].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb2[0].tekin_hon;
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 5:
                    //3種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    uKeisan.ZAI_CD = uTB_Lb2[0].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb2[0].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb2[0].tekin_len;
                    // Same split as case 2 but for the second group: material, diameter, cut
                    // length and joint length stay with uTB_Lb2[0], while fixing lengths, joint
                    // count and bar count come from uTB_Lb2GY[0].
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb2GY[0].dTtL;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb2GY[0].dTtR;
                    // Derived the same way as in case 2, as dTtL plus dTtR of uTB_Lb2GY[0], so the
                    // total cannot disagree with the two sides.
                    uKeisan.TEI_LEN = uTB_Lb2GY[0].dTtL + uTB_Lb2GY[0].dTtR;
                    uKeisan.TGT_KASHO = uTB_Lb2GY[0].dJn;
                    uKeisan.TGT_LEN = uTB_Lb2[0].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb2GY[0].iTh;
                    //　加工数量
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 6:
                    //4種類目
                    uKeisan.TEKIN_NM = getTekinName(2);
                    // Case 6 reads index 1 of uTB_Lb2, so that collection needs at least two
                    // entries whenever iShori is 6.
                    uKeisan.ZAI_CD = uTB_Lb2[1].zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Lb2[1].tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Lb2[1].tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Lb2[1].tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Lb2[1].tei_R;
                    uKeisan.TEI_LEN = uTB_Lb2[1].tei_len;
                    uKeisan.TGT_KASHO = uTB_Lb2[1].tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Lb2[1].tgt_len;
                    uKeisan.TEKIN_HON = uTB_Lb2[1].tekin_hon;
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                default:
                    return;
            }
            // Reached only after a matching case, so the common step always sees a fully filled
            // record; this method makes no SetKeisanRecord call, so storing the record is left to
            // the caller.
            setCalTetsuBkinDataKyotsu(uKeisan);
        }
        /// <summary>
        /// 5.1.4　横方向端部補強筋
        /// </summary>
        /// <param name="iShori">処理NO</param>
        /// <param name="uKeisan">計算前データ保存リスト</param>
        private void setCalTetsuBkinNbRecord(int iShori, UdtKeisan uKeisan)
        {
            // Only iShori 1 and 2 are handled, reading the single objects uTB_Nb1 and uTB_Nb2 with
            // no indexing, and the name comes from getTekinName(3) instead of 2; any other number
            // returns early and leaves the record unchanged.
            switch (iShori)
            {
                case 1:
                    uKeisan.TEKIN_NM = getTekinName(3);
                    uKeisan.ZAI_CD = uTB_Nb1.zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Nb1.tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Nb1.tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Nb1.tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Nb1.tei_R;
                    uKeisan.TEI_LEN = uTB_Nb1.tei_len;
                    uKeisan.TGT_KASHO = uTB_Nb1.tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Nb1.tgt_len;
                    uKeisan.TEKIN_HON = uTB_Nb1.tekin_hon;
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                case 2:
                    uKeisan.TEKIN_NM = getTekinName(3);
                    uKeisan.ZAI_CD = uTB_Nb2.zai_cd;
                    uKeisan.TEKIN_KEI = uTB_Nb2.tekin_kei;
                    uKeisan.TEKIN_LEN = uTB_Nb2.tekin_len;
                    uKeisan.HIDARI_TEI_LEN = uTB_Nb2.tei_L;
                    uKeisan.MIGI_TEI_LEN = uTB_Nb2.tei_R;
                    uKeisan.TEI_LEN = uTB_Nb2.tei_len;
                    uKeisan.TGT_KASHO = uTB_Nb2.tgt_kasho;
                    uKeisan.TGT_LEN = uTB_Nb2.tgt_len;
                    uKeisan.TEKIN_HON = uTB_Nb2.tekin_hon;
                    uKeisan.TEKIN_KASHO = 1;
                    break;
                default:
                    return;
            }
            // As in the Lb setter, the common step runs only when a case matched, and the record
            // is not stored here.
            setCalTetsuBkinDataKyotsu(uKeisan);
        }
        /// <summary>
        /// 13.1.1　共通項目
        /// </summary>
        /// <param name="tKeisan">端部補強筋構造体</param>
        private void setCalTetsuDataResult(typeTetsuInfo tKeisan)
        {
            // Unlike the two iShori setters, this method obtains its own record, so one call
            // yields exactly one stored record built from tKeisan.
            UdtKeisan uKeisan = getKisoKeisanRrecord();
            uKeisan.TEKIN_NM = tKeisan.tekin_nm;
            uKeisan.ZAI_CD = tKeisan.zai_cd;
            uKeisan.TEKIN_KEI = tKeisan.tekin_kei;
            uKeisan.TEKIN_LEN = tKeisan.tekin_len;
            uKeisan.HIDARI_TEI_LEN = tKeisan.tei_L;
            uKeisan.MIGI_TEI_LEN = tKeisan.tei_R;
            uKeisan.TEI_LEN = tKeisan.tei_len;
            uKeisan.TGT_KASHO = tKeisan.tgt_kasho;
            uKeisan.TGT_LEN = tKeisan.tgt_len;
            uKeisan.TEKIN_HON = tKeisan.tekin_hon;
            // Fixed at 1 whatever tKeisan holds; typeTetsuInfo supplies no count of places to this
            // record.
            uKeisan.TEKIN_KASHO = 1;

            // The common step runs before SetKeisanRecord, so the record is already complete when
            // it is handed over; reversing the two calls would hand over a record the common step
            // had not yet seen.
            setCalTetsuBkinDataKyotsu(uKeisan);

            SetKeisanRecord(uKeisan);
        }
        /// <summary>
        /// 13.1.19　その他鉄筋
        /// </summary>
        private void calTetsuOther_D()
        {
            // Single-letter keys for the three section values in dicSiz: "S" takes
            // sCal.DANMEN_TANPEN_1_METER, "L" takes D.DANMEN_CHOHEN_1_METER and "H" takes
            // D.DANMEN_TAKASA_1_METER. Being distinct, the three Add calls cannot collide on a
            // duplicate key.
            string siz = "S";
            string kiz = "L";
            string hiz = "H";

            // Built once before the loop and passed unchanged to every CalOtherTekin call, so all
            // sixteen slots see the same three values.
            Dictionary<string, decimal> dicSiz = new Dictionary<string, decimal>();

            dicSiz.Add(siz, sCal.DANMEN_TANPEN_1_METER);
            // Both D values are read with .Value, so each must be set or Nullable<T> throws
            // InvalidOperationException before any slot is processed; the short-side value comes
            // straight from sCal with no such step.
            dicSiz.Add(kiz, D.DANMEN_CHOHEN_1_METER.Value);
            dicSiz.Add(hiz, D.DANMEN_TAKASA_1_METER.Value);

            // i runs 1 to 16 and maps one to one onto D.HOKA_1_* through D.HOKA_16_*. The locals
            // below are declared inside the loop, so each pass starts from empty strings and zeros
            // and a slot never inherits values from the one before it.
            for (int i = 1; i <= 16; i++)
            {
                string sname = "";
                string szai = "";
                int iBuShoryu = 0;
                string ssiki = "";
                //ｙＫＩ（梁間方向内法・梁方テキストデータ）
                string ssikiTei = "";
                //ｙＫＴ（梁間方向内法・梁方テキストデータ）
                string sKtek = "";
                //本数
                int iPiJh = 0;
                //ピッチ長さ・文字
                string sPipit = "";
                //ピッチ長さ
                decimal dPiPi = 0;

                // No default branch is needed because i never leaves 1..16. In every case KEI, HON
                // and PITCH_METER are read with .Value, so those three must hold values even for a
                // slot that is skipped afterwards; an empty one throws here, before the iBuShoryu
                // test.
                switch (i)
                {
                    case 1:
                        //横方向補強筋1
                        sname = D.HOKA_1_NM;
                        szai = D.HOKA_1_ZAI_CD;
                        // HOKA_n_KEI is the value the later test uses to decide whether the slot
                        // produces a record at all.
                        iBuShoryu = D.HOKA_1_KEI.Value;
                        ssiki = D.HOKA_1_LEN_SHIKI;
                        ssikiTei = D.HOKA_1_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_1_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_1_HON.Value;
                        sPipit = D.HOKA_1_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_1_PITCH_METER.Value;
                        break;
                    case 2:
                        //横方向補強筋2
                        sname = D.HOKA_2_NM;
                        szai = D.HOKA_2_ZAI_CD;
                        iBuShoryu = D.HOKA_2_KEI.Value;
                        ssiki = D.HOKA_2_LEN_SHIKI;
                        ssikiTei = D.HOKA_2_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_2_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_2_HON.Value;
                        sPipit = D.HOKA_2_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_2_PITCH_METER.Value;
                        break;
                    case 3:
                        //横方向補強筋3
                        sname = D.HOKA_3_NM;
                        szai = D.HOKA_3_ZAI_CD;
                        iBuShoryu = D.HOKA_3_KEI.Value;
                        ssiki = D.HOKA_3_LEN_SHIKI;
                        ssikiTei = D.HOKA_3_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_3_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_3_HON.Value;
                        sPipit = D.HOKA_3_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_3_PITCH_METER.Value;
                        break;
                    case 4:
                        //横方向補強筋4
                        sname = D.HOKA_4_NM;
                        szai = D.HOKA_4_ZAI_CD;
                        iBuShoryu = D.HOKA_4_KEI.Value;
                        ssiki = D.HOKA_4_LEN_SHIKI;
                        ssikiTei = D.HOKA_4_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_4_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_4_HON.Value;
                        sPipit = D.HOKA_4_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_4_PITCH_METER.Value;
                        break;
                    case 5:
                        //横方向補強筋5
                        sname = D.HOKA_5_NM;
                        szai = D.HOKA_5_ZAI_CD;
                        iBuShoryu = D.HOKA_5_KEI.Value;
                        ssiki = D.HOKA_5_LEN_SHIKI;
                        ssikiTei = D.HOKA_5_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_5_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_5_HON.Value;
                        sPipit = D.HOKA_5_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_5_PITCH_METER.Value;
                        break;
                    case 6:
                        //横方向補強筋6
                        sname = D.HOKA_6_NM;
                        szai = D.HOKA_6_ZAI_CD;
                        iBuShoryu = D.HOKA_6_KEI.Value;
                        ssiki = D.HOKA_6_LEN_SHIKI;
                        ssikiTei = D.HOKA_6_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_6_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_6_HON.Value;
                        sPipit = D.HOKA_6_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_6_PITCH_METER.Value;
                        break;
                    case 7:
                        //横方向補強筋7
                        sname = D.HOKA_7_NM;
                        szai = D.HOKA_7_ZAI_CD;
                        iBuShoryu = D.HOKA_7_KEI.Value;
                        ssiki = D.HOKA_7_LEN_SHIKI;
                        ssikiTei = D.HOKA_7_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_7_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_7_HON.Value;
                        sPipit = D.HOKA_7_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_7_PITCH_METER.Value;
                        break;
                    case 8:
                        //横方向補強筋8
                        sname = D.HOKA_8_NM;
                        szai = D.HOKA_8_ZAI_CD;
                        iBuShoryu = D.HOKA_8_KEI.Value;
                        ssiki = D.HOKA_8_LEN_SHIKI;
                        ssikiTei = D.HOKA_8_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_8_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_8_HON.Value;
                        sPipit = D.HOKA_8_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_8_PITCH_METER.Value;
                        break;
                    case 9:
                        //横方向補強筋9
                        sname = D.HOKA_9_NM;
                        szai = D.HOKA_9_ZAI_CD;
                        iBuShoryu = D.HOKA_9_KEI.Value;
                        ssiki = D.HOKA_9_LEN_SHIKI;
                        ssikiTei = D.HOKA_9_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_9_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_9_HON.Value;
                        sPipit = D.HOKA_9_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_9_PITCH_METER.Value;
                        break;
                    case 10:
                        //横方向補強筋10
                        sname = D.HOKA_10_NM;
                        szai = D.HOKA_10_ZAI_CD;
                        iBuShoryu = D.HOKA_10_KEI.Value;
                        ssiki = D.HOKA_10_LEN_SHIKI;
                        ssikiTei = D.HOKA_10_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_10_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_10_HON.Value;
                        sPipit = D.HOKA_10_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_10_PITCH_METER.Value;
                        break;
                    case 11:
                        //横方向補強筋11
                        sname = D.HOKA_11_NM;
                        szai = D.HOKA_11_ZAI_CD;
                        iBuShoryu = D.HOKA_11_KEI.Value;
                        ssiki = D.HOKA_11_LEN_SHIKI;
                        ssikiTei = D.HOKA_11_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_11_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_11_HON.Value;
                        sPipit = D.HOKA_11_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_11_PITCH_METER.Value;
                        break;
                    case 12:
                        //横方向補強筋12
                        sname = D.HOKA_12_NM;
                        szai = D.HOKA_12_ZAI_CD;
                        iBuShoryu = D.HOKA_12_KEI.Value;
                        ssiki = D.HOKA_12_LEN_SHIKI;
                        ssikiTei = D.HOKA_12_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_12_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_12_HON.Value;
                        sPipit = D.HOKA_12_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_12_PITCH_METER.Value;
                        break;
                    case 13:
                        //横方向補強筋13
                        sname = D.HOKA_13_NM;
                        szai = D.HOKA_13_ZAI_CD;
                        iBuShoryu = D.HOKA_13_KEI.Value;
                        ssiki = D.HOKA_13_LEN_SHIKI;
                        ssikiTei = D.HOKA_13_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_13_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_13_HON.Value;
                        sPipit = D.HOKA_13_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_13_PITCH_METER.Value;
                        break;
                    case 14:
                        //横方向補強筋14
                        sname = D.HOKA_14_NM;
                        szai = D.HOKA_14_ZAI_CD;
                        iBuShoryu = D.HOKA_14_KEI.Value;
                        ssiki = D.HOKA_14_LEN_SHIKI;
                        ssikiTei = D.HOKA_14_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_14_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_14_HON.Value;
                        sPipit = D.HOKA_14_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_14_PITCH_METER.Value;
                        break;
                    case 15:
                        //横方向補強筋15
                        sname = D.HOKA_15_NM;
                        szai = D.HOKA_15_ZAI_CD;
                        iBuShoryu = D.HOKA_15_KEI.Value;
                        ssiki = D.HOKA_15_LEN_SHIKI;
                        ssikiTei = D.HOKA_15_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_15_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_15_HON.Value;
                        sPipit = D.HOKA_15_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_15_PITCH_METER.Value;
                        break;
                    case 16:
                        //横方向補強筋16
                        sname = D.HOKA_16_NM;
                        szai = D.HOKA_16_ZAI_CD;
                        iBuShoryu = D.HOKA_16_KEI.Value;
                        ssiki = D.HOKA_16_LEN_SHIKI;
                        ssikiTei = D.HOKA_16_TEI_LEN_SHIKI;
                        sKtek = D.HOKA_16_TGT_LEN_SHIKI;
                        iPiJh = D.HOKA_16_HON.Value;
                        sPipit = D.HOKA_16_PITCH_LEN_SHIKI;
                        dPiPi = D.HOKA_16_PITCH_METER.Value;
                        break;
                }

                // Only slots with a positive KEI produce a record: a slot with KEI 0 or below is
                // skipped even when its name and formula strings are filled, while a slot with KEI
                // 13 yields one record. One call therefore adds between 0 and 16 records.
                if (iBuShoryu > 0)
                {
                    //13.1.19 その他鉄筋データセット
                    var uKeisan = getKisoKeisanRrecord();
                    // Arguments after the record are D.CON_KYODO_CD, the shared dicSiz, the
                    // constant 1 and the value of retZeroToOne(sCal.iDaisu1), which are the same
                    // for every slot. They are followed by the nine slot values in order: name,
                    // material code, KEI, the three formula strings, count, pitch text and pitch
                    // value.
                    CalOtherTekin(uKeisan, D.CON_KYODO_CD, dicSiz, 1, retZeroToOne(sCal.iDaisu1).Value, sname, szai, iBuShoryu, ssiki, ssikiTei, sKtek, iPiJh, sPipit, dPiPi);
                    // Stored only after CalOtherTekin has filled it, with one getKisoKeisanRrecord
                    // and one SetKeisanRecord call for each slot that passes the KEI test.
                    SetKeisanRecord(uKeisan);
                }
            }
        }
    }
}
