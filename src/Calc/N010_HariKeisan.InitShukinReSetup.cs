/*
 * Sets up the starting values for one member's calculation by filling empty input fields on H from
 * the T and L records and then copying the results into the sCal working fields. The floor-slab
 * thickness is worked out first, and setInitSobanToriaiInfo runs between filling H and reading it
 * back. Joint sizes for each side are defaulted according to that side's kind code. The list kind
 * and the two side kinds then decide which source position (outer end, inner end, centre or none)
 * feeds the left, centre and right destinations for both rebar sets.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc {
    public partial class N010_HariKeisan : N000_KeisanKyotsu {
        /// <summary>
        /// Gives H's thickness and symbol T's values only when H has neither, so a symbol entered
        /// on H is never paired with T's thickness.
        /// </summary>
        private void setInitSobanAtsuMeter() {
            GetBuiCodeToChar(2);

            if (H.SOBAN_ATSU_METER == null) {
                if (CommonUtility.IsNullSpace(H.SOBAN_KIGO) == "") {
                    H.SOBAN_ATSU_METER = T.SOBAN_ATSU_METER;
                    H.SOBAN_KIGO = T.SOBAN_KIGO;
                }
            }

            setInitSobanToriaiInfo();

            // An explicit thickness wins and is applied equally to the left and right thickness
            // fields.
            if (H.SOBAN_ATSU_METER != null) {
                sCal.dSobanAtsuMeter = (decimal)H.SOBAN_ATSU_METER;
                sCal.dSobanAtsuL = sCal.dSobanAtsuMeter;
                sCal.dSobanAtsuR = sCal.dSobanAtsuMeter;

            } else {
                // With no thickness but a symbol, the thickness is looked up from the symbol, the
                // part code and T's floor sequence, with a null sequence treated as 0. With
                // neither, all three fields are 0.
                if (CommonUtility.IsNullSpace(H.SOBAN_KIGO) != "") {
                    int iKaiSeq = T.KAI_SEQ == null ? 0 : (int)T.KAI_SEQ;
                    sCal.dSobanAtsuMeter = getYukaListIndexConAtsu(GetBuiCodeToChar(2), H.SOBAN_KIGO, iKaiSeq);
                    sCal.dSobanAtsuL = sCal.dSobanAtsuMeter;
                    sCal.dSobanAtsuR = sCal.dSobanAtsuMeter;

                } else {
                    sCal.dSobanAtsuMeter = 0;
                    sCal.dSobanAtsuL = 0;
                    sCal.dSobanAtsuR = 0;
                }
            }
        }

        private void setInitJoinSunpo() {
            // The kind code is switched on directly, so a null or blank kind falls to default and
            // leaves both sizes untouched.
            switch (H.HIDARI_KBN) {
                case "B":
                    if ((H.HIDARI_H_METER ?? 0) == 0) {
                        H.HIDARI_H_METER = L.HANCHI_SEI_METER == null ? 0 : (decimal)L.HANCHI_SEI_METER;
                    }
                    if ((H.HIDARI_I_METER ?? 0) == 0) {
                        H.HIDARI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
                case "C":
                    if ((H.HIDARI_H_METER ?? 0) == 0) {
                        H.HIDARI_H_METER = L.HANCHI_HABA_METER == null ? 0 : (decimal)L.HANCHI_HABA_METER;
                    }
                    if ((H.HIDARI_I_METER ?? 0) == 0) {
                        H.HIDARI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
                default:
                    break;
            }

            // The right side follows the same rules as the left, reading the same L fields.
            switch (H.MIGI_KBN) {
                case "B":
                    if ((H.MIGI_H_METER ?? 0) == 0) {
                        H.MIGI_H_METER = L.HANCHI_SEI_METER == null ? 0 : (decimal)L.HANCHI_SEI_METER;
                    }
                    if ((H.MIGI_I_METER ?? 0) == 0) {
                        H.MIGI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;

                case "C":
                    if ((H.MIGI_H_METER ?? 0) == 0) {
                        H.MIGI_H_METER = L.HANCHI_HABA_METER == null ? 0 : (decimal)L.HANCHI_HABA_METER;
                    }
                    if ((H.MIGI_I_METER ?? 0) == 0) {
                        H.MIGI_I_METER = sCal.dHanchiLenMeter;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each destination gets a source position, and every pairing is applied to the first and
        /// second rebar sets alike, so the two sets always share the same mapping. A list kind
        /// other than blank, 0, 1, 2, 3 or 4 makes no calls here.
        /// </summary>
        private void setInitShukinReSetup() {
            switch (CommonUtility.IsNullSpace(H.LIST_KBN)) {
                case "": case "0":
                    // For a blank or 0 list kind, the left takes the inner end only when iHcnt is
                    // non-zero and equals iEnd. For example, iHcnt 3 with iEnd 3 gives left inner
                    // and right outer, while iHcnt 0 always takes the mirrored mapping in the else
                    // branch.
                    if (sCal2.iHcnt != 0 && sCal2.iHcnt == sCal.iEnd) {
                        setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                        setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin1TekinHon(e取込先.右, e取込元.外端);
                        setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                        setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin2TekinHon(e取込先.右, e取込元.外端);
                    } else {
                        setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                        setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin1TekinHon(e取込先.右, e取込元.内端);
                        setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                        setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                        setInitShukin2TekinHon(e取込先.右, e取込元.内端);
                    }

                    break;
                case "1":
                    setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.外端);
                    break;
                // Kind 2 maps both ends to the inner end, kind 3 maps both to the outer end, and
                // kind 4 maps left outer and right inner.
                case "2":
                    setInitShukin1TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.左, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.内端);
                    break;
                case "3":
                    setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.外端);
                    break;
                case "4":
                    setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.内端);
                    setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.内端);
                    break;
            }

            // Runs after the list-kind mapping, so a left kind of F gives the left no source and
            // the right the outer end, whatever the list kind chose.
            if (CommonUtility.IsNullSpace(H.HIDARI_KBN) == "F") {
                setInitShukin1TekinHon(e取込先.左, e取込元.無);
                setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin1TekinHon(e取込先.右, e取込元.外端);
                setInitShukin2TekinHon(e取込先.左, e取込元.無);
                setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                setInitShukin2TekinHon(e取込先.右, e取込元.外端);
            }

            // A right kind of F is handled last. When both sides are F, this block's calls are the
            // final ones, giving the left the outer end and the right no source.
            switch (CommonUtility.IsNullSpace(H.MIGI_KBN)) {
                case "F":
                    setInitShukin1TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin1TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin1TekinHon(e取込先.右, e取込元.無);
                    setInitShukin2TekinHon(e取込先.左, e取込元.外端);
                    setInitShukin2TekinHon(e取込先.中央, e取込元.中央);
                    setInitShukin2TekinHon(e取込先.右, e取込元.無);
                    break;
                default:
                    break;
            }
        }
    }
}
