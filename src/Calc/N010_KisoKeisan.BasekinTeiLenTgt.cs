/*
 * Computes, for each of the ten base rebar records (two entries each of uTB_Sb1, uTB_Sb2, uTB_Lb1
 * and uTB_Lb2, plus uTB_Nb1 and uTB_Nb2), a left and right anchorage length, then a joint count,
 * then a joint length. The methods share these records as state, and each stage reads what the one
 * before wrote. setCalTetsuBasekinTeiLen fills tei_L, tei_R and tei_len.
 * setCalTetsuBasekinTgtKasho reads tei_L and tei_R to set tgt_kasho. setCalTetsuBasekinTgtlen
 * reads tgt_kasho to set tgt_len, so the three must run in that order.
 */
namespace K_RC_SERVER.Calc
{
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Builds each record's anchorage from a formula-based length plus the rise allowance
        /// sCal.dBkinTachiagari. It then reshapes that by sCal.bDokuritsufg and sCal.KEIJO_KBN and
        /// ends with tei_len = tei_L + tei_R. For example, a formula length of 400 with an
        /// allowance of 100 gives tei_L 500. In an independent case "A", if the hook step returns
        /// 600, both sides become 600 and tei_len becomes 1200.
        /// </summary>
        private void setCalTetsuBasekinTeiLen()
        {
            decimal dTKIN_LB1_0, dTKIN_LB1_1;
            decimal dTKIN_LB2_0, dTKIN_LB2_1;
            decimal dTKIN_SB1_0, dTKIN_SB1_1;
            decimal dTKIN_SB2_0, dTKIN_SB2_1;
            decimal dTKIN_NB1, dTKIN_NB2;
            string szBaseTachiagariLenShiki, strCONKYODOCD;

            // The formula name and the concrete strength code are read once and passed to all ten
            // length calls, so every record uses the same formula and strength and differs only by
            // its material code and diameter.
            szBaseTachiagariLenShiki = sCal.BASE_TACHIAGARI_LEN_SHIKI;
            strCONKYODOCD = sCal.CON_KYODO_CD;

            // 定着ｴﾘｱ用を取得
            dTKIN_SB1_0 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Sb1[0].zai_cd, uTB_Sb1[0].tekin_kei);
            dTKIN_SB1_1 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Sb1[1].zai_cd, uTB_Sb1[1].tekin_kei);
            dTKIN_SB2_0 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Sb2[0].zai_cd, uTB_Sb2[0].tekin_kei);
            dTKIN_SB2_1 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Sb2[1].zai_cd, uTB_Sb2[1].tekin_kei);
            dTKIN_LB1_0 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
            dTKIN_LB1_1 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
            dTKIN_LB2_0 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Lb2[0].zai_cd, uTB_Lb2[0].tekin_kei);
            dTKIN_LB2_1 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Lb2[1].zai_cd, uTB_Lb2[1].tekin_kei);
            // uTB_Nb1 and uTB_Nb2 are single records rather than two-entry arrays, so they are
            // indexed without a subscript.
            dTKIN_NB1 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Nb1.zai_cd, uTB_Nb1.tekin_kei);
            dTKIN_NB2 = CalTeichakuTsugiteNagasaShiki(szBaseTachiagariLenShiki, strCONKYODOCD, uTB_Nb2.zai_cd, uTB_Nb2.tekin_kei);

            // Only tei_L receives this first value; tei_R is set only inside the switch branches
            // below.
            uTB_Sb1[0].tei_L = dTKIN_SB1_0 + sCal.dBkinTachiagari;
            uTB_Sb1[1].tei_L = dTKIN_SB1_1 + sCal.dBkinTachiagari;
            uTB_Sb2[0].tei_L = dTKIN_SB2_0 + sCal.dBkinTachiagari;
            uTB_Sb2[1].tei_L = dTKIN_SB2_1 + sCal.dBkinTachiagari;
            uTB_Lb1[0].tei_L = dTKIN_LB1_0 + sCal.dBkinTachiagari;
            uTB_Lb1[1].tei_L = dTKIN_LB1_1 + sCal.dBkinTachiagari;
            uTB_Lb2[0].tei_L = dTKIN_LB2_0 + sCal.dBkinTachiagari;
            uTB_Lb2[1].tei_L = dTKIN_LB2_1 + sCal.dBkinTachiagari;
            uTB_Nb1.tei_L = dTKIN_NB1 + sCal.dBkinTachiagari;
            uTB_Nb2.tei_L = dTKIN_NB2 + sCal.dBkinTachiagari;

            // The outcome depends on both the flag and the shape code. A shape code not listed
            // under the chosen flag leaves tei_L as formula plus allowance and leaves tei_R at
            // whatever it held before.
            if (sCal.bDokuritsufg == true)
            {
                switch (sCal.KEIJO_KBN)
                {
                    // An empty shape code is handled the same as "A" through "F".
                    case "":
                    case "A":
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                        // Each record's length, allowance included, goes through the hook
                        // adjustment. The right side is then copied from the left, so the
                        // anchorage is symmetric and tei_len comes out at twice one side.
                        uTB_Sb1[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[0].tei_L, uTB_Sb1[0].zai_cd, uTB_Sb1[0].tekin_kei);
                        uTB_Sb1[0].tei_R = uTB_Sb1[0].tei_L;
                        uTB_Sb1[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[1].tei_L, uTB_Sb1[1].zai_cd, uTB_Sb1[1].tekin_kei);
                        uTB_Sb1[1].tei_R = uTB_Sb1[1].tei_L;
                        uTB_Sb2[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb2[0].tei_L, uTB_Sb2[0].zai_cd, uTB_Sb2[0].tekin_kei);
                        uTB_Sb2[0].tei_R = uTB_Sb2[0].tei_L;
                        uTB_Sb2[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb2[1].tei_L, uTB_Sb2[1].zai_cd, uTB_Sb2[1].tekin_kei);
                        uTB_Sb2[1].tei_R = uTB_Sb2[1].tei_L;
                        uTB_Lb1[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Lb1[0].tei_L, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                        uTB_Lb1[0].tei_R = uTB_Lb1[0].tei_L;
                        uTB_Lb1[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Lb1[1].tei_L, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
                        uTB_Lb1[1].tei_R = uTB_Lb1[1].tei_L;
                        uTB_Lb2[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Lb2[0].tei_L, uTB_Lb2[0].zai_cd, uTB_Lb2[0].tekin_kei);
                        uTB_Lb2[0].tei_R = uTB_Lb2[0].tei_L;
                        uTB_Lb2[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Lb2[1].tei_L, uTB_Lb2[1].zai_cd, uTB_Lb2[1].tekin_kei);
                        uTB_Lb2[1].tei_R = uTB_Lb2[1].tei_L;
                        uTB_Nb1.tei_L = getCalTetsuBkinTeiHookLen(uTB_Nb1.tei_L, uTB_Nb1.zai_cd, uTB_Nb1.tekin_kei);
                        uTB_Nb1.tei_R = uTB_Nb1.tei_L;
                        uTB_Nb2.tei_L = getCalTetsuBkinTeiHookLen(uTB_Nb2.tei_L, uTB_Nb2.zai_cd, uTB_Nb2.tekin_kei);
                        uTB_Nb2.tei_R = uTB_Nb2.tei_L;
                        break;
                    // Any other shape code under the independent flag changes nothing, so tei_R is
                    // not assigned here.
                    default:
                        break;
                }
            }
            else
            {
                // "G"/"H" and "I"/"J" run identical steps. Codes outside these four fall through
                // with no default, so tei_R keeps its prior value.
                switch (sCal.KEIJO_KBN)
                {
                    case "G":
                    case "H":
                        uTB_Sb1[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[0].tei_L, uTB_Sb1[0].zai_cd, uTB_Sb1[0].tekin_kei);
                        uTB_Sb1[0].tei_R = uTB_Sb1[0].tei_L;
                        uTB_Sb1[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[1].tei_L, uTB_Sb1[1].zai_cd, uTB_Sb1[1].tekin_kei);
                        uTB_Sb1[1].tei_R = uTB_Sb1[1].tei_L;
                        // Both uTB_Sb2 entries get zero on both sides, which makes their tei_len
                        // zero.
                        uTB_Sb2[0].tei_L = 0;
                        uTB_Sb2[0].tei_R = 0;
                        uTB_Sb2[1].tei_L = 0;
                        uTB_Sb2[1].tei_R = 0;
                        // The uTB_Lb1 lengths are recomputed per side from the material and
                        // diameter. This throws away the formula-plus-allowance value set earlier,
                        // so left and right can differ.
                        uTB_Lb1[0].tei_L = getCalTetsuBkinRenzokuTeilenLB1(K.HIDARI_KBN, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                        uTB_Lb1[0].tei_R = getCalTetsuBkinRenzokuTeilenLB1(K.MIGI_KBN, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                        uTB_Lb1[1].tei_L = getCalTetsuBkinRenzokuTeilenLB1(K.HIDARI_KBN, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
                        uTB_Lb1[1].tei_R = getCalTetsuBkinRenzokuTeilenLB1(K.MIGI_KBN, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
                        // uTB_Lb2 takes its values directly from uTB_Lb1 rather than from its own
                        // material code and diameter. It therefore depends on the uTB_Lb1 lines
                        // just above it running first.
                        uTB_Lb2[0].tei_L = uTB_Lb1[0].tei_L;
                        uTB_Lb2[0].tei_R = uTB_Lb1[0].tei_R;
                        uTB_Lb2[1].tei_L = uTB_Lb1[1].tei_L;
                        uTB_Lb2[1].tei_R = uTB_Lb1[1].tei_R;
                        // Both uTB_Nb records are zeroed on both sides here.
                        uTB_Nb1.tei_L = 0;
                        uTB_Nb1.tei_R = 0;
                        uTB_Nb2.tei_L = 0;
                        uTB_Nb2.tei_R = 0;
                        break;
                    case "I":
                    case "J":
                        uTB_Sb1[0].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[0].tei_L, uTB_Sb1[0].zai_cd, uTB_Sb1[0].tekin_kei);
                        uTB_Sb1[0].tei_R = uTB_Sb1[0].tei_L;
                        uTB_Sb1[1].tei_L = getCalTetsuBkinTeiHookLen(uTB_Sb1[1].tei_L, uTB_Sb1[1].zai_cd, uTB_Sb1[1].tekin_kei);
                        uTB_Sb1[1].tei_R = uTB_Sb1[1].tei_L;
                        uTB_Sb2[0].tei_L = 0;
                        uTB_Sb2[0].tei_R = 0;
                        uTB_Sb2[1].tei_L = 0;
                        uTB_Sb2[1].tei_R = 0;
                        uTB_Lb1[0].tei_L = getCalTetsuBkinRenzokuTeilenLB1(K.HIDARI_KBN, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                        uTB_Lb1[0].tei_R = getCalTetsuBkinRenzokuTeilenLB1(K.MIGI_KBN, uTB_Lb1[0].zai_cd, uTB_Lb1[0].tekin_kei);
                        uTB_Lb1[1].tei_L = getCalTetsuBkinRenzokuTeilenLB1(K.HIDARI_KBN, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
                        uTB_Lb1[1].tei_R = getCalTetsuBkinRenzokuTeilenLB1(K.MIGI_KBN, uTB_Lb1[1].zai_cd, uTB_Lb1[1].tekin_kei);
                        uTB_Lb2[0].tei_L = uTB_Lb1[0].tei_L;
                        uTB_Lb2[0].tei_R = uTB_Lb1[0].tei_R;
                        uTB_Lb2[1].tei_L = uTB_Lb1[1].tei_L;
                        uTB_Lb2[1].tei_R = uTB_Lb1[1].tei_R;
                        uTB_Nb1.tei_L = 0;
                        uTB_Nb1.tei_R = 0;
                        uTB_Nb2.tei_L = 0;
                        uTB_Nb2.tei_R = 0;
                        break;
                }
            }

            // The sum is taken after the switch, so it reflects whichever branch ran. Under C#
            // lifted addition on nullable values, a null side makes tei_len null.
            uTB_Sb1[0].tei_len = uTB_Sb1[0].tei_L + uTB_Sb1[0].tei_R;
            uTB_Sb1[1].tei_len = uTB_Sb1[1].tei_L + uTB_Sb1[1].tei_R;
            uTB_Sb2[0].tei_len = uTB_Sb2[0].tei_L + uTB_Sb2[0].tei_R;
            uTB_Sb2[1].tei_len = uTB_Sb2[1].tei_L + uTB_Sb2[1].tei_R;
            uTB_Lb1[0].tei_len = uTB_Lb1[0].tei_L + uTB_Lb1[0].tei_R;
            uTB_Lb1[1].tei_len = uTB_Lb1[1].tei_L + uTB_Lb1[1].tei_R;
            uTB_Lb2[0].tei_len = uTB_Lb2[0].tei_L + uTB_Lb2[0].tei_R;
            uTB_Lb2[1].tei_len = uTB_Lb2[1].tei_L + uTB_Lb2[1].tei_R;
            uTB_Nb1.tei_len = uTB_Nb1.tei_L + uTB_Nb1.tei_R;
            uTB_Nb2.tei_len = uTB_Nb2.tei_L + uTB_Nb2.tei_R;
        }


        /// <summary>
        /// Passes each record's diameter, bar length and total anchorage (tei_L + tei_R) to
        /// CalTsugiteKasho and stores the result as tgt_kasho.
        /// </summary>
        private void setCalTetsuBasekinTgtKasho()
        {
            // A null diameter or bar length is replaced by 0. The anchorage sum, however, is
            // unwrapped with .Value, which throws InvalidOperationException if tei_L or tei_R is
            // null. Both sides must therefore be set by setCalTetsuBasekinTeiLen first.
            uTB_Sb1[0].tgt_kasho = CalTsugiteKasho(uTB_Sb1[0].tekin_kei ?? 0, uTB_Sb1[0].tekin_len ?? 0, (uTB_Sb1[0].tei_L + uTB_Sb1[0].tei_R).Value);
            uTB_Sb1[1].tgt_kasho = CalTsugiteKasho(uTB_Sb1[1].tekin_kei ?? 0, uTB_Sb1[1].tekin_len ?? 0, (uTB_Sb1[1].tei_L + uTB_Sb1[1].tei_R).Value);
            uTB_Sb2[0].tgt_kasho = CalTsugiteKasho(uTB_Sb2[0].tekin_kei ?? 0, uTB_Sb2[0].tekin_len ?? 0, (uTB_Sb2[0].tei_L + uTB_Sb2[0].tei_R).Value);
            uTB_Sb2[1].tgt_kasho = CalTsugiteKasho(uTB_Sb2[1].tekin_kei ?? 0, uTB_Sb2[1].tekin_len ?? 0, (uTB_Sb2[1].tei_L + uTB_Sb2[1].tei_R).Value);
            uTB_Lb1[0].tgt_kasho = CalTsugiteKasho(uTB_Lb1[0].tekin_kei ?? 0, uTB_Lb1[0].tekin_len ?? 0, (uTB_Lb1[0].tei_L + uTB_Lb1[0].tei_R).Value);
            uTB_Lb1[1].tgt_kasho = CalTsugiteKasho(uTB_Lb1[1].tekin_kei ?? 0, uTB_Lb1[1].tekin_len ?? 0, (uTB_Lb1[1].tei_L + uTB_Lb1[1].tei_R).Value);
            uTB_Lb2[0].tgt_kasho = CalTsugiteKasho(uTB_Lb2[0].tekin_kei ?? 0, uTB_Lb2[0].tekin_len ?? 0, (uTB_Lb2[0].tei_L + uTB_Lb2[0].tei_R).Value);
            uTB_Lb2[1].tgt_kasho = CalTsugiteKasho(uTB_Lb2[1].tekin_kei ?? 0, uTB_Lb2[1].tekin_len ?? 0, (uTB_Lb2[1].tei_L + uTB_Lb2[1].tei_R).Value);
            uTB_Nb1.tgt_kasho = CalTsugiteKasho(uTB_Nb1.tekin_kei ?? 0, uTB_Nb1.tekin_len ?? 0, (uTB_Nb1.tei_L + uTB_Nb1.tei_R).Value);
            uTB_Nb2.tgt_kasho = CalTsugiteKasho(uTB_Nb2.tekin_kei ?? 0, uTB_Nb2.tekin_len ?? 0, (uTB_Nb2.tei_L + uTB_Nb2.tei_R).Value);
        }

        /// <summary>
        /// Returns zero when the record has no joints. Otherwise it looks up the base-joint length
        /// for the record's material code and diameter.
        /// </summary>
        private decimal getCalTetsuBkinKisoTgtlenSb(typeTetsuInfo uTkinp)
        {
            decimal dSb = 0;
            // A tgt_kasho of zero, a negative value or a null value fails this test and leaves the
            // result at 0. For example, tgt_kasho 0 gives 0, while tgt_kasho 2 gives the looked-up
            // length.
            if (uTkinp.tgt_kasho > 0)
            {
                // The lookup returns a length per joint and does not scale it by the joint count
                // in tgt_kasho.
                dSb = getKisoTeichakuTsugiteNagasa(eTEI_TGT.BASE_TGT, uTkinp.zai_cd, uTkinp.tekin_kei);
            }

            return dSb;
        }

        /// <summary>
        /// Writes tgt_len for all ten records from their tgt_kasho. It must follow
        /// setCalTetsuBasekinTgtKasho, or it reads joint counts left over from before.
        /// </summary>
        private void setCalTetsuBasekinTgtlen()
        {
            uTB_Sb1[0].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Sb1[0]);
            uTB_Sb1[1].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Sb1[1]);
            uTB_Sb2[0].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Sb2[0]);
            uTB_Sb2[1].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Sb2[1]);
            uTB_Lb1[0].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Lb1[0]);
            uTB_Lb1[1].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Lb1[1]);
            uTB_Lb2[0].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Lb2[0]);
            uTB_Lb2[1].tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Lb2[1]);
            uTB_Nb1.tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Nb1);
            uTB_Nb2.tgt_len = this.getCalTetsuBkinKisoTgtlenSb(uTB_Nb2);
        }
    }
}
