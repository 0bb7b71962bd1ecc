/*
 * Fills reinforcing-bar length results on shared objects, choosing formulas by the shape code in
 * sCal.KEIJO_KBN. The first method zeroes T.tekin_len on uTShTnb1, uTShTnb2, uTLhTnb1 and
 * uTLhTnb2. It then recomputes them from section sizes read from sCal, R and K for the codes ""
 * and "A" to "J", and passes all four through CommonUtility.MRnd20. The second method zeroes
 * T.tei_L, T.tei_R and T.tei_len on uTSh1, uTSh2, uTLh1 and uTLh2, then refills them from each
 * object's dHM_Tei and dH_Tei. Neither method sets the inputs it reads (dH_Tei, dHM_Tei,
 * dT_L_TnbC, dT_R_TnbC, dBkinTanpenTachiagari), so their values at call time decide every result.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋羽加T重ね長さ算出
        /// </summary>
        private void setCalTetsuHkmTnbHkkinTekinLen()
        {
            // Reads the sizes once into locals so every case works from the same values. In nearly
            // every formula dTA1 appears only as (dTA1 - sCal.dBkinTanpenTachiagari), either
            // doubled or once, and where dTA2 is used it is subtracted from that term.
            var dTB1 = sCal.DANMEN_TANPEN_1_METER;             //A
            var dTB2 = sCal.DANMEN_TANPEN_2_METER;             //B
            var dTA1 = sCal.DANMEN_TAKASA_1_METER;             //C
            var dTA2 = sCal.DANMEN_TAKASA_2_METER;             //L1'

            // dL1_ and dL2_ come from sCal, while dL1 below comes from K; the formulas use them
            // separately and they must not be swapped.
            var dL1_ = sCal.DANMEN_CHOHEN_1_METER;             //L1
            var dL2_ = sCal.DANMEN_CHOHEN_2_METER;             //L2

            // Falls back to 0 when K.SHIN_SUNPO_METER is null; only cases G to J read dL1, where
            // the axial overlap adds sCal.dT_L_TnbC and sCal.dT_R_TnbC to it.
            var dL1 = K.SHIN_SUNPO_METER ?? 0;                 //L1 = L0+d1+d2

            //引張鉄筋内側重ね
            uTShTnb1.T.tekin_len = 0;
            // The reset matters because the switch has no default. For any KEIJO_KBN other than ""
            // and "A" to "J", all four lengths stay 0, and MRnd20 is then applied to 0.
            uTShTnb2.T.tekin_len = 0;
            //引張鉄筋内側重ね（軸方向引張鉄筋）
            uTLhTnb1.T.tekin_len = 0;
            uTLhTnb2.T.tekin_len = 0;
            // The string code is matched exactly and case-sensitively, so a lower-case or padded
            // code falls through every case and keeps the zeroed results.
            switch (sCal.KEIJO_KBN)
            {
                // Example with dTB1 = 1.2, dTA1 = 0.8 and dBkinTanpenTachiagari = 0.1: if dTA2 is
                // 0, the first overlap is 1.2 + 2 × 0.7 = 2.6 before rounding; if dTA2 is 0.3, it
                // is 1.2 + 2 × 0.4 = 2.0. Only the first main and first axial lengths get values;
                // the second ones stay 0.
                case "":
                    //(1)断面高さ╂╂╂╂╂╂╂╂╂╂╂╂╂╂
                    if (dTA2 == 0)
                    {
                        //a)(2)<d1+2･(d3-(Cc))・・・・・・・・内側引張鉄筋重ね長さ
                        uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                        uTShTnb2.T.tekin_len = 0;
                        //b)(2)<L1･･・･・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                        uTLhTnb1.T.tekin_len = dL1_;
                        uTLhTnb2.T.tekin_len = 0;
                    }
                    else
                    {
                        //a)(2)<d1+2･(d3-(Cc)-d3)・・・・・・・・・内側引張鉄筋重ね長さ
                        uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari - dTA2);
                        uTShTnb2.T.tekin_len = 0;
                        //b)(2)<L1･･・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                        uTLhTnb1.T.tekin_len = dL1_;
                        uTLhTnb2.T.tekin_len = 0;
                    }
                    break;
                // Shape A fills both main lengths. The second one adds getCala2b2 over dTB1 and
                // dL1_ to a single, undoubled (dTA1 - dBkinTanpenTachiagari). Both axial lengths
                // equal dL1_.
                case "A":
                    //(1)断面高さ╂╂╂╂╂╂╂╂╂╂╂╂╂╂
                    //a)(2)<d1+2･(d3-(Cc))・・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //a)(7)<√((d2/2)2+(L1/2)2)+(d3-(Cc))・・・内側引張鉄筋重ね長さ
                    uTShTnb2.T.tekin_len = getCala2b2(dTB1, dL1_) + (dTA1 - sCal.dBkinTanpenTachiagari);
                    //b)(2)<L1･･・・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1_;
                    uTLhTnb2.T.tekin_len = dL1_;
                    break;
                // Shape B passes dTB2 and half of dL1_ - dL2_ to getCala2b2, then adds dTB1 - dTB2
                // and the doubled height term. Its second axial length is dL1_ - dL2_, e.g. 6.0 -
                // 4.0 = 2.0; a dL2_ larger than dL1_ gives a negative value, which goes unchanged
                // to the rounding.
                case "B":
                    //(1)断面高さ╂╂╂╂╂
                    //a)(2)<d1+2･(d3-(Cc))・・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //a)(7)<√((d4/2)2+((L1-L2)/2)2)+(d1-d4)+2･(d3-(Cc))・・・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb2.T.tekin_len = getCala2b2(dTB2, (dL1_ - dL2_) / 2) + dTB1 - dTB2 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //b)(2)<L1･･・・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1_;
                    //b)(3)<L1-L2･･・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb2.T.tekin_len = dL1_ - dL2_;
                    break;
                // Shape C has the same structure as B, but passes dL2_ whole to getCala2b2 and
                // uses dL2_ itself as the second axial length; the first axial length stays dL1_.
                case "C":
                    //(1)断面高さ╂╂╂
                    //a)(2)<d1＊2･(d3-(Cc))・・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //a)(7)<√((d4/2)2+(L2/2)2)+(d1-d4)+2･(d3-(Cc))・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb2.T.tekin_len = getCala2b2(dTB2, dL2_) + dTB1 - dTB2 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //a)(2)<L2･･・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1_;
                    uTLhTnb2.T.tekin_len = dL2_;
                    break;
                // Shape D gives both main lengths the same sum of two getCala2b2 terms plus 2 ×
                // (dTA1 - dBkinTanpenTachiagari). The axial lengths split dL1_ into dL1_ - dL2_
                // and dL2_, so dL1_ = 6.0 and dL2_ = 4.0 give 2.0 and 4.0.
                case "D":
                    //(1)断面高さ╂╂
                    //a)(2)<√((d1-d4)/2)2+(L2/2)2)+√((d4/2)2+((L1-L2)/2)2)+2･(d3-(Cc))
                    //   内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = getCala2b2(dTB1 - dTB2, dL2_ / 2) + getCala2b2(dTB2, (dL1_ - dL2_) / 2) + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //a)(8)<√((d1-d4)/2)2+(L2/2)2)+√((d4/2)2+((L1-L2)/2)2)+2･(d3-(Cc))
                    //   ・・・・・・・・・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb2.T.tekin_len = getCala2b2(dTB1 - dTB2, dL2_ / 2) + getCala2b2(dTB2, (dL1_ - dL2_) / 2) + 2 * (dTA1 - sCal.dBkinTanpenTachiagari);
                    //b)(4)<L1-L2･･・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1_ - dL2_;
                    //b)(7)<L2･･・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb2.T.tekin_len = dL2_;
                    break;
                // Shape E halves dTB1 and dL1_ - dL2_ before calling getCala2b2, and doubles the
                // result. Only the first lengths are set, and the axial one comes from dL2_ rather
                // than dL1_.
                case "E":
                    //(1)断面高さ╂╂梁幅
                    //a)(2)<2･√((d2/2)2+((L1-L2)/2)2)+2･(d3-(Cc))・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = (2 * getCala2b2(dTB1 / 2, (dL1_ - dL2_) / 2) + 2 * (dTA1 - sCal.dBkinTanpenTachiagari));
                    uTShTnb2.T.tekin_len = 0;
                    //b)(2)<L2･･・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL2_;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
                // Shape F adds the getCala2b2 term to one (dTA1 - dBkinTanpenTachiagari), doubles
                // the sum, then adds dTB2 once. If the call returns 0.5, the height term is 0.7
                // and dTB2 = 0.4, the length is (0.5 + 0.7) × 2 + 0.4 = 2.8.
                case "F":
                    //(1)╂╂梁幅
                    //a)(2)<(√((d1-d4)/2)2+((L1-L2)/2)2)+(d3-(Cc)))・2＋d4
                    //   ・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = (getCala2b2((dTB1 - dTB2) / 2, (dL1_ - dL2_) / 2) + (dTA1 - sCal.dBkinTanpenTachiagari)) * 2 + dTB2;
                    uTShTnb2.T.tekin_len = 0;
                    //b)(2)<L2･･・・・・・・・・・・・・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL2_;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
                // Shape G uses the same main formula as the empty code with a nonzero dTA2. Its
                // axial length is dL1 plus sCal.dT_L_TnbC and sCal.dT_R_TnbC, e.g. 5.0 + 0.6 + 0.6
                // = 6.2. Those two sums are read as they stand, so whatever sets them has to run
                // before this method.
                case "G":
                    //(1)断面高さ┏┳┓
                    //a)(2)<d1+2･(d3-(Cc)-d3)・・・・・・・・・内側引張鉄筋重ね長さ
                    uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari - dTA2);
                    uTShTnb2.T.tekin_len = 0;
                    //b)(2)<L0+(Σt重ね長さL(1)+Σt重ね長さL(1))・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1 + sCal.dT_L_TnbC + sCal.dT_R_TnbC;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
                // Shape H starts from dTB2. It adds twice the height term after removing dTA2 and
                // dL5 and adding back getCala2b2(dL5, (dTB1 - dTB2) / 2). dL5 comes from
                // R.DANMEN_TAKASA_4_METER and is 0 when that is null, which leaves the getCala2b2
                // call as the only place dL5 counts.
                case "H":
                    //(1)断面高さ╂╂╂
                    //a)(2)<d2+2･(d3-(Cc)-d3-L5+√((L5)2+((d1-d2)/2)2))
                    //   内側引張鉄筋重ね長さ
                    var dL5 = R.DANMEN_TAKASA_4_METER ?? 0;
                    uTShTnb1.T.tekin_len = dTB2 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari - dTA2 - dL5 + getCala2b2(dL5, (dTB1 - dTB2) / 2));
                    uTShTnb2.T.tekin_len = 0;
                    //b)(2)<L0+(Σt重ね長さL(1)+Σt重ね長さL(1))
                    //   ・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1 + sCal.dT_L_TnbC + sCal.dT_R_TnbC;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
                case "I":
                    //(1)断面高さ┏┳
                    //a)(2)内側引張鉄筋重ね長さ
                    var dL3 = R.DANMEN_TAKASA_3_METER ?? 0;
                    if (dTA1 == 0 && dTA2 == 0)
                    {
                        // dH_Tei is read from uTShTnb1 and never written in this method, so its
                        // value at call time chooses the branch. Example with dTB1 = 1.2, dL3 =
                        // 0.9 and dBkinTanpenTachiagari = 0.1: this branch gives 1.2 + 2 × 0.8 =
                        // 2.8. With dH_Tei nonzero and dTB2 = 0.4, the next branch gives 0.4 + 0.8
                        // = 1.2.
                        if (uTShTnb1.dH_Tei == 0)
                        {
                            uTShTnb1.T.tekin_len = dTB1 + 2 * (dL3 - sCal.dBkinTanpenTachiagari);
                        }
                        else
                        {
                            uTShTnb1.T.tekin_len = (dTB1 - dTB2) / 2 + (dL3 - sCal.dBkinTanpenTachiagari);
                        }
                    }
                    else if (uTShTnb1.dH_Tei == 0)
                    {
                        uTShTnb1.T.tekin_len = dTB1 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari - dTA2);
                    }
                    else
                    {
                        uTShTnb1.T.tekin_len = (dTB1 - dTB2) / 2 + (dTA1 - sCal.dBkinTanpenTachiagari) - dTA2;
                    }
                    uTShTnb2.T.tekin_len = 0;
                    //b)(2)<L0+(Σt重ね長さL(1)+Σt重ね長さL(1))
                    //   ・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1 + sCal.dT_L_TnbC + sCal.dT_R_TnbC;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
                // Shape J makes the same four-way choice as I, on the same conditions. Every
                // branch also involves getCala2b2(dL5, (dTB1 - dTB2) / 2), and the dH_Tei == 0
                // branches start from dTB2 rather than dTB1.
                case "J":
                    //(1)断面高さ╂╂梁幅
                    //a)(2)内側引張鉄筋重ね長さ
                    dL3 = R.DANMEN_TAKASA_3_METER ?? 0;
                    dL5 = R.DANMEN_TAKASA_4_METER ?? 0;
                    if (dTA1 == 0 && dTA2 == 0)
                    {
                        if (uTShTnb1.dH_Tei == 0)
                        {
                            uTShTnb1.T.tekin_len = dTB2 + 2 * (dL3 - sCal.dBkinTanpenTachiagari + getCala2b2(dL5, (dTB1 - dTB2) / 2));
                        }
                        else
                        {
                            uTShTnb1.T.tekin_len = getCala2b2(dL5, (dTB1 - dTB2) / 2) + (dL3 - sCal.dBkinTanpenTachiagari);
                        }
                    }
                    else if (uTShTnb1.dH_Tei == 0)
                    {
                        // Unlike the branches where dTA1 and dTA2 are both 0, the two branches
                        // with a height also subtract dL5 inside the height term, next to dTA2.
                        uTShTnb1.T.tekin_len = dTB2 + 2 * (dTA1 - sCal.dBkinTanpenTachiagari - dTA2 - dL5 + getCala2b2(dL5, (dTB1 - dTB2) / 2));
                    }
                    else
                    {
                        uTShTnb1.T.tekin_len = getCala2b2(dL5, (dTB1 - dTB2) / 2) + (dTA1 - sCal.dBkinTanpenTachiagari) - dTA2 - dL5;
                    }
                    uTShTnb2.T.tekin_len = 0;

                    //b)(2)<L0+(Σt重ね長さL(1)+Σt重ね長さL(1))
                    //   ・・・内側引張鉄筋重ね長さ（軸方向引張鉄筋）
                    uTLhTnb1.T.tekin_len = dL1 + sCal.dT_L_TnbC + sCal.dT_R_TnbC;
                    uTLhTnb2.T.tekin_len = 0;
                    break;
            }

            //内側引張鉄筋重ね
            uTShTnb1.T.tekin_len = CommonUtility.MRnd20(uTShTnb1.T.tekin_len);
            // All four lengths are rounded through CommonUtility.MRnd20 after the switch,
            // including those left at 0. Each case therefore stores unrounded values and depends
            // on this final step.
            uTShTnb2.T.tekin_len = CommonUtility.MRnd20(uTShTnb2.T.tekin_len);
            //内側引張鉄筋重ね（軸方向引張鉄筋）
            uTLhTnb1.T.tekin_len = CommonUtility.MRnd20(uTLhTnb1.T.tekin_len);
            uTLhTnb2.T.tekin_len = CommonUtility.MRnd20(uTLhTnb2.T.tekin_len);
        }

        /// <summary>
        /// 鉄筋羽加Teｲ長さ算出
        /// </summary>
        private void setCalTetsuHakamaTeiLen()
        {
            //引張
            uTSh1.T.tei_L = 0;
            // Fills the left, right and total lengths of the four bar objects from their dHM_Tei
            // and dH_Tei. Everything starts at 0, so any value that fails a > 0 test, and any
            // KEIJO_KBN outside the listed codes, leaves 0 in place. No rounding is applied here,
            // unlike the overlap lengths of the previous method.
            uTSh1.T.tei_R = 0;
            uTSh1.T.tei_len = 0;
            //引張
            uTSh2.T.tei_L = 0;
            uTSh2.T.tei_R = 0;
            uTSh2.T.tei_len = 0;
            //引張(軸方向引張鉄筋）
            uTLh1.T.tei_L = 0;
            uTLh1.T.tei_R = 0;
            uTLh1.T.tei_len = 0;
            //引張(軸方向引張鉄筋）
            uTLh2.T.tei_L = 0;
            uTLh2.T.tei_R = 0;
            uTLh2.T.tei_len = 0;

            switch (sCal.KEIJO_KBN)
            {
                case "":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    // For codes "" and A to F only dHM_Tei matters. A positive value goes to both
                    // sides and the total is twice it, e.g. 0.8 gives 0.8, 0.8 and 1.6. A zero or
                    // negative value leaves all three at 0, and dH_Tei is not read.
                    if (uTSh1.dHM_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = uTSh1.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;
                    }
                    // uTSh2, uTLh1 and uTLh2 each apply the same rule independently, so one
                    // object's zero has no effect on the others.
                    if (uTSh2.dHM_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = uTSh2.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;
                    }
                    if (uTLh1.dHM_Tei > 0)
                    {

                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = uTLh1.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = uTLh1.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = uTLh1.T.tei_L + uTLh1.T.tei_R;
                    }
                    if (uTLh2.dHM_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = uTLh2.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = uTLh2.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = uTLh2.T.tei_L + uTLh2.T.tei_R;
                    }
                    break;
                case "G":
                case "H":
                    // For G and H a main bar can have different sides. With both values positive,
                    // tei_L takes dH_Tei and tei_R takes dHM_Tei, e.g. 0.5 + 0.8 = 1.3. With only
                    // dHM_Tei positive, it is used on both sides. With only dH_Tei positive, only
                    // the left side is set, e.g. 0.5 + 0 = 0.5. Any other combination, including a
                    // negative value, ends in the last branch and writes 0.
                    if (uTSh1.dHM_Tei > 0 && uTSh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = uTSh1.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;
                    }
                    else if (uTSh1.dHM_Tei > 0 && uTSh1.dH_Tei == 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = uTSh1.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;
                    }
                    else if (uTSh1.dHM_Tei == 0 && uTSh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;

                    }
                    else
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = 0;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = 0;
                    }

                    // uTSh2 follows exactly the same four branches as uTSh1.
                    if (uTSh2.dHM_Tei > 0 && uTSh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = uTSh2.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;
                    }
                    else if (uTSh2.dHM_Tei > 0 && uTSh2.dH_Tei == 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = uTSh2.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;
                    }
                    else if (uTSh2.dHM_Tei == 0 && uTSh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;

                    }
                    else
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = 0;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = 0;
                    }


                    // Axial bars never use dH_Tei as a length. When dHM_Tei is positive and dH_Tei
                    // is positive or zero, both sides take dHM_Tei. Every other combination writes
                    // 0, including dH_Tei positive with dHM_Tei zero, and dHM_Tei positive with
                    // dH_Tei negative.
                    if (uTLh1.dHM_Tei > 0 && uTLh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = uTLh1.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = uTLh1.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = uTLh1.T.tei_L + uTLh1.T.tei_R;
                    }
                    else if (uTLh1.dHM_Tei > 0 && uTLh1.dH_Tei == 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = uTLh1.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = uTLh1.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = uTLh1.T.tei_L + uTLh1.T.tei_R;
                    }
                    else if (uTLh1.dHM_Tei == 0 && uTLh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = 0;
                    }
                    else
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = 0;
                    }

                    // uTLh2 follows the same axial rules as uTLh1.
                    if (uTLh2.dHM_Tei > 0 && uTLh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = uTLh2.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = uTLh2.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = uTLh2.T.tei_L + uTLh2.T.tei_R;
                    }
                    else if (uTLh2.dHM_Tei > 0 && uTLh2.dH_Tei == 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = uTLh2.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = uTLh2.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = uTLh2.T.tei_L + uTLh2.T.tei_R;
                    }
                    else if (uTLh2.dHM_Tei == 0 && uTLh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = 0;

                    }
                    else
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = 0;
                    }
                    break;
                case "I":
                case "J":
                    // As for G and H, the left side of a main bar takes dH_Tei whenever that is
                    // positive, and the right side takes dHM_Tei only when dHM_Tei is positive.
                    if (uTSh1.dHM_Tei > 0 && uTSh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = uTSh1.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;
                    }
                    else if (uTSh1.dHM_Tei > 0 && uTSh1.dH_Tei == 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = uTSh1.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;
                    }
                    else if (uTSh1.dHM_Tei == 0 && uTSh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = uTSh1.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = uTSh1.T.tei_L + uTSh1.T.tei_R;

                    }
                    else
                    {
                        //定着長さ Le左（主筋）
                        uTSh1.T.tei_L = 0;
                        //定着長さ Le右（主筋）
                        uTSh1.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh1.T.tei_len = 0;
                    }
                    if (uTSh2.dHM_Tei > 0 && uTSh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = uTSh2.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;
                    }
                    else if (uTSh2.dHM_Tei > 0 && uTSh2.dH_Tei == 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dHM_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = uTSh2.dHM_Tei;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;
                    }
                    else if (uTSh2.dHM_Tei == 0 && uTSh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = uTSh2.dH_Tei;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = uTSh2.T.tei_L + uTSh2.T.tei_R;

                    }
                    else
                    {
                        //定着長さ Le左（主筋）
                        uTSh2.T.tei_L = 0;
                        //定着長さ Le右（主筋）
                        uTSh2.T.tei_R = 0;
                        //定着長さ Le計（主筋）
                        uTSh2.T.tei_len = 0;
                    }

                    // Here too the axial bars depend only on a positive dHM_Tei paired with a
                    // dH_Tei that is not negative; in every other case they keep 0.
                    if (uTLh1.dHM_Tei > 0 && uTLh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = uTLh1.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = uTLh1.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = uTLh1.T.tei_L + uTLh1.T.tei_R;
                    }
                    else if (uTLh1.dHM_Tei > 0 && uTLh1.dH_Tei == 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = uTLh1.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = uTLh1.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = uTLh1.T.tei_L + uTLh1.T.tei_R;
                    }
                    else if (uTLh1.dHM_Tei == 0 && uTLh1.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = 0;
                    }
                    else
                    {
                        //定着長さ Le左（軸方向）
                        uTLh1.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh1.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh1.T.tei_len = 0;
                    }

                    if (uTLh2.dHM_Tei > 0 && uTLh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = uTLh2.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = uTLh2.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = uTLh2.T.tei_L + uTLh2.T.tei_R;
                    }
                    else if (uTLh2.dHM_Tei > 0 && uTLh2.dH_Tei == 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = uTLh2.dHM_Tei;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = uTLh2.dHM_Tei;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = uTLh2.T.tei_L + uTLh2.T.tei_R;
                    }
                    else if (uTLh2.dHM_Tei == 0 && uTLh2.dH_Tei > 0)
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = 0;

                    }
                    else
                    {
                        //定着長さ Le左（軸方向）
                        uTLh2.T.tei_L = 0;
                        //定着長さ Le右（軸方向）
                        uTLh2.T.tei_R = 0;
                        //定着長さ Le計（軸方向）
                        uTLh2.T.tei_len = 0;
                    }
                    // With no default section, codes outside "" and "A" to "J" keep the zeros
                    // written at the start of the method.
                    break;

            }
        }
    }
}
