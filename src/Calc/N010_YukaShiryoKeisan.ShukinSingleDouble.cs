/*
 * Turns the main-bar groups held in recYLall.uWS into calculation records, one for each material
 * and diameter pair, and passes each record to setYSTetsuKeisanGasRecord. setShukinDoubleMain uses
 * KATA_SHIJI_KBN, and whether the upper 柱列 first diameter is zero, to choose one of W1 to W4. W1,
 * W2 and S4 test each bar slot, split it into 大径 and 小径 calls, and send those to the Sb builders.
 * Each builder fills a UdtKeisan in a fixed order, because later fields are computed from earlier
 * ones. recYLall is passed by ref through every call, so each step works on the caller's record.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Reads the name already stored in recYLall.uWS.sTekinName, so a caller must set it first.
        /// Handles only upper bars, 中央 then 柱列, through setShukinTypeS4Sb.
        /// </summary>
        private void setShukinTypeS4(ref _typYLall recYLall)
        {
            string strWork = recYLall.uWS.sTekinName;
            // A zero second diameter means the slot holds one kind of bar. It gives a single 径が1種類
            // call with slot 1 treated as 大径, even when iKei1 is also zero.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else if (recYLall.uWS.uUeChuo.iKei1 >= recYLall.uWS.uUeChuo.iKei2)
            {
                // Reached when iKei1 >= iKei2. For example, 13 and 10 send slot 1 first as 大径 and
                // slot 2 as 小径; equal diameters also take this branch.
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }
            else
            {
                // Reached when slot 2 is larger. For example, 10 and 13 send zai2/13 first as 大径
                // and zai1/10 as 小径, so the larger diameter always goes first.
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }
            // Same split rule for upper 柱列, run after 中央, so its records are handed on later.
            if (recYLall.uWS.uUeChuretsu.iKei2 == 0)
            {
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が1種類, eTKN_KEI.大径, ref recYLall);
            }
            else if (recYLall.uWS.uUeChuretsu.iKei1 >= recYLall.uWS.uUeChuretsu.iKei2)
            {
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuretsu.sZai2, recYLall.uWS.uUeChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }
            else
            {
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuretsu.sZai2, recYLall.uWS.uUeChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, ref recYLall);
                setShukinTypeS4Sb(strWork, recYLall.uWS.uUeChuretsu.sZai1, recYLall.uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, ref recYLall);
            }
        }

        /// <summary>
        /// Builds one upper-bar record without a pitch type, counting bars through
        /// getCalShukinTekinHonCase20. It is the only builder here that sets TEKIN_TYPE, and it
        /// writes a record whatever the count.
        /// </summary>
        private void setShukinTypeS1Sb(string sTName, string sZai, int? iKei, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, ref _typYLall recYLall)
        {
            // Starts from the record that getKeisanRrecord derives from recYLall, then overwrites
            // the bar-specific fields, with BUZAI_CD fixed at 3.
            UdtKeisan udtKeisan = getKeisanRrecord(recYLall);
            udtKeisan.BUZAI_CD = 3; // 部材区分
            udtKeisan.TEKIN_NM = sTName; // 鉄筋名称
            udtKeisan.TEKIN_TYPE = 0; // 鉄筋種類
            udtKeisan.ZAI_CD = sZai; // 材料CD
            udtKeisan.TEKIN_KEI = iKei; // 径
            // Bar length comes from recYLall alone, not from material or diameter, so both calls
            // for one slot get the same TEKIN_LEN.
            udtKeisan.TEKIN_LEN = CommonUtility.MRnd20(getCalTeiLenCase1(recYLall)); // 鉄筋長さ
            // The bar-count call always receives 上筋, whatever the caller's group.
            udtKeisan.TEKIN_HON = getCalShukinTekinHonCase20(eTekinShu, eTekinDS, eUD_FLG.上筋, recYLall); // 鉄筋本数

            decimal? decWork;
            // udtKeisan goes by ref, so any field this call writes is kept in the record. Its
            // rounded result becomes TEI_LEN. S1Sb and S2Sb pass 6 here, and S3Sb and S4Sb pass 8.
            decWork = getCalShukinTeiLen(6, sZai, iKei, recYLall, ref udtKeisan);
            udtKeisan.TEI_LEN = CommonUtility.MRnd20(decWork); // 定着長さ
            // TGT_KASHO takes TEKIN_LEN and TEI_LEN, so it must stay after both, and TGT_LEN below
            // takes TGT_KASHO. Reordering these lines would feed unset values forward.
            udtKeisan.TGT_KASHO = getCalShukinTgtKasho(16, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI, udtKeisan.TEKIN_LEN, udtKeisan.TEI_LEN, recYLall);
            udtKeisan.TGT_LEN = getCalShukinTgtLen(14, udtKeisan.TGT_KASHO, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI, recYLall);

            // The finished record is handed on with recYLall by ref, so the receiving method can
            // change the shared state.
            setYSTetsuKeisanGasRecord(udtKeisan, ref recYLall);
        }

        /// <summary>
        /// Same as S1Sb, except the count comes from Case21 with the 中央 or 柱列 type in ePit, and a
        /// zero count produces no record.
        /// </summary>
        private void setShukinTypeS2Sb(string sTknName, string sZai, int? iKei, eTC_TYPE ePit, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, ref _typYLall recYLall)
        {
            UdtKeisan udtKeisan = getKeisanRrecord(recYLall);
            udtKeisan.BUZAI_CD = 3; // 部材区分
            udtKeisan.TEKIN_NM = sTknName; // 鉄筋名称
            udtKeisan.ZAI_CD = sZai; // 材料CD
            udtKeisan.TEKIN_KEI = iKei; // 径
            udtKeisan.TEKIN_LEN = CommonUtility.MRnd20(getCalTeiLenCase1(recYLall)); // 鉄筋長さ
            udtKeisan.TEKIN_HON = getCalShukinTekinHonCase21(ePit, eTekinShu, eTekinDS, eUD_FLG.上筋, recYLall); // 鉄筋本数
            // A zero bar count stops here, so no anchorage length, joint figures or record are
            // produced for that pair.
            if (udtKeisan.TEKIN_HON == 0) { return; }

            decimal? decWork;
            decWork = getCalShukinTeiLen(6, sZai, iKei, recYLall, ref udtKeisan);
            udtKeisan.TEI_LEN = CommonUtility.MRnd20(decWork); // 定着長さ
            udtKeisan.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, udtKeisan.TEKIN_LEN, udtKeisan.TEI_LEN, recYLall);
            udtKeisan.TGT_LEN = getCalShukinTgtLen(14, udtKeisan.TGT_KASHO, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI, recYLall);

            setYSTetsuKeisanGasRecord(udtKeisan, ref recYLall);
        }

        /// <summary>
        /// Counts through Case22 and passes 8 for the anchorage length. It has no zero-count exit,
        /// so a record is handed on even when TEKIN_HON is zero.
        /// </summary>
        private void setShukinTypeS3Sb(string sTName, string sZai, int? iKei, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, ref _typYLall recYLall)
        {
            UdtKeisan udtKeisan = getKeisanRrecord(recYLall);
            udtKeisan.BUZAI_CD = 3; // 部材区分
            udtKeisan.TEKIN_NM = sTName; // 鉄筋名称
            udtKeisan.ZAI_CD = sZai; // 材料CD
            udtKeisan.TEKIN_KEI = iKei; // 径
            udtKeisan.TEKIN_LEN = CommonUtility.MRnd20(getCalTeiLenCase1(recYLall)); // 鉄筋長さ
            udtKeisan.TEKIN_HON = getCalShukinTekinHonCase22(eTekinShu, eTekinDS, eUD_FLG.上筋, recYLall); // 鉄筋本数

            decimal? decWork;
            decWork = getCalShukinTeiLen(8, sZai, iKei, recYLall, ref udtKeisan);
            udtKeisan.TEI_LEN = CommonUtility.MRnd20(decWork); // 定着長さ
            udtKeisan.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, udtKeisan.TEKIN_LEN, udtKeisan.TEI_LEN, recYLall);
            udtKeisan.TGT_LEN = getCalShukinTgtLen(14, udtKeisan.TGT_KASHO, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI, recYLall);
            setYSTetsuKeisanGasRecord(udtKeisan, ref recYLall);
        }

        /// <summary>
        /// Matches setShukinTypeS2Sb step for step, except that it passes 8 rather than 6 to
        /// getCalShukinTeiLen.
        /// </summary>
        private void setShukinTypeS4Sb(string sTName, string sZai, int? iKei, eTC_TYPE ePit, eTKN_KEI eTekinShu, eTKN_KEI eTekinDS, ref _typYLall recYLall)
        {
            UdtKeisan udtKeisan = getKeisanRrecord(recYLall);
            udtKeisan.BUZAI_CD = 3; // 部材区分
            udtKeisan.TEKIN_NM = sTName; // 鉄筋名称
            udtKeisan.ZAI_CD = sZai; // 材料CD
            udtKeisan.TEKIN_KEI = iKei; // 径
            udtKeisan.TEKIN_LEN = CommonUtility.MRnd20(getCalTeiLenCase1(recYLall)); // 鉄筋長さ
            udtKeisan.TEKIN_HON = getCalShukinTekinHonCase21(ePit, eTekinShu, eTekinDS, eUD_FLG.上筋, recYLall); // 鉄筋本数
            // As in S2Sb, a pair with zero bars is dropped before any further figures are
            // computed.
            if (udtKeisan.TEKIN_HON == 0) { return; }

            decimal? decWork;
            decWork = getCalShukinTeiLen(8, sZai, iKei, recYLall, ref udtKeisan);
            udtKeisan.TEI_LEN = CommonUtility.MRnd20(decWork); // 定着長さ
            udtKeisan.TGT_KASHO = getCalShukinTgtKasho(16, sZai, iKei, udtKeisan.TEKIN_LEN, udtKeisan.TEI_LEN, recYLall);
            udtKeisan.TGT_LEN = getCalShukinTgtLen(14, udtKeisan.TGT_KASHO, udtKeisan.ZAI_CD, udtKeisan.TEKIN_KEI, recYLall);
            setYSTetsuKeisanGasRecord(udtKeisan, ref recYLall);
        }

        /// <summary>
        /// Dispatches on KATA_SHIJI_KBN. Only the exact string "0" takes the first branch; any
        /// other value, null included, goes to W3 or W4.
        /// </summary>
        private void setShukinDoubleMain(ref _typYLall recYLall)
        {
            if (recYLall.uYLI.KATA_SHIJI_KBN == "0")
            {
                // A zero first diameter for upper 柱列 selects W1, which processes only 中央 slots.
                // Otherwise W2 runs, which also processes the 柱列 slots.
                if (recYLall.uWS.uUeChuretsu.iKei1 == 0) { setShukinTypeW1(ref recYLall); }
                else { setShukinTypeW2(ref recYLall); }
            }
            else
            {
                if (recYLall.uWS.uUeChuretsu.iKei1 == 0) { setShukinTypeW3(ref recYLall); }
                else { setShukinTypeW4(ref recYLall); }
            }
        }

        /// <summary>
        /// Handles upper 中央 and then lower 中央, passing 上筋 or 下筋 through to setShukinTypeW1Sb. The
        /// bar name stays in the local strWork and is not written back to recYLall.
        /// </summary>
        private void setShukinTypeW1(ref _typYLall recYLall)
        {
            string strWork;
            strWork = getTetsuUeShukinName(recYLall.uWS.iTanChoFlg);
            // Same single/double diameter split as in setShukinTypeS4: zero iKei2 gives one call,
            // otherwise the larger diameter is sent first as 大径.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
            }
            else if (recYLall.uWS.uUeChuo.iKei1 >= recYLall.uWS.uUeChuo.iKei2)
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW1Sb(strWork, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }
            else
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uUeChuo.sZai2, recYLall.uWS.uUeChuo.iKei2, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW1Sb(strWork, recYLall.uWS.uUeChuo.sZai1, recYLall.uWS.uUeChuo.iKei1, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }

            // The name is recomputed from the same iTanChoFlg through the lower-bar lookup before
            // the lower slots are processed.
            strWork = getTetsuShitaShukinName(recYLall.uWS.iTanChoFlg);
            if (recYLall.uWS.uShitaChuo.iKei2 == 0)
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uShitaChuo.sZai1, recYLall.uWS.uShitaChuo.iKei1, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
            }
            else if (recYLall.uWS.uShitaChuo.iKei1 >= recYLall.uWS.uShitaChuo.iKei2)
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uShitaChuo.sZai1, recYLall.uWS.uShitaChuo.iKei1, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW1Sb(strWork, recYLall.uWS.uShitaChuo.sZai2, recYLall.uWS.uShitaChuo.iKei2, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }
            else
            {
                setShukinTypeW1Sb(strWork, recYLall.uWS.uShitaChuo.sZai2, recYLall.uWS.uShitaChuo.iKei2, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW1Sb(strWork, recYLall.uWS.uShitaChuo.sZai1, recYLall.uWS.uShitaChuo.iKei1, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }
        }

        /// <summary>
        /// Processes four groups in order: upper 中央, upper 柱列, lower 中央, lower 柱列. Each group makes
        /// one or two calls, so a run gives four to eight setShukinTypeW2Sb calls.
        /// </summary>
        private void setShukinTypeW2(ref _typYLall recYLall)
        {
            // Taken at entry. Except for the first slot test, every material, diameter and
            // comparison below is read from this local rather than from recYLall.uWS.
            _typWS uWS = recYLall.uWS;

            // 上筋 - 中央
            recYLall.uWS.sTekinName = getTetsuUeShukinName(recYLall.uWS.iTanChoFlg);
            // Only this test reads recYLall.uWS directly. All later tests use the local uWS.
            if (recYLall.uWS.uUeChuo.iKei2 == 0)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuo.sZai1, uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
            }
            else if (uWS.uUeChuo.iKei1 >= uWS.uUeChuo.iKei2)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuo.sZai1, uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuo.sZai2, uWS.uUeChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }
            else
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuo.sZai2, uWS.uUeChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuo.sZai1, uWS.uUeChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }
            // 上筋 - 柱列
            if (uWS.uUeChuretsu.iKei2 == 0)
            {
                // Upper 柱列 reuses the upper name still held in recYLall.uWS.sTekinName from the 中央
                // group.
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuretsu.sZai1, uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
            }
            else if (uWS.uUeChuretsu.iKei1 >= uWS.uUeChuretsu.iKei2)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuretsu.sZai1, uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuretsu.sZai2, uWS.uUeChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }
            else
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuretsu.sZai2, uWS.uUeChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.上筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uUeChuretsu.sZai1, uWS.uUeChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.上筋, ref recYLall);
            }
            // 下筋 - 中央
            recYLall.uWS.sTekinName = getTetsuShitaShukinName(recYLall.uWS.iTanChoFlg);
            // The name stored just above is the lower one, and both 下筋 groups pass it to every
            // call.
            if (uWS.uShitaChuo.iKei2 == 0)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuo.sZai1, uWS.uShitaChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
            }
            else if (uWS.uShitaChuo.iKei1 >= uWS.uShitaChuo.iKei2)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuo.sZai1, uWS.uShitaChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuo.sZai2, uWS.uShitaChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }
            else
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuo.sZai2, uWS.uShitaChuo.iKei2, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuo.sZai1, uWS.uShitaChuo.iKei1, eTC_TYPE.中央, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }

            // 下筋 - 柱列
            if (uWS.uShitaChuretsu.iKei2 == 0)
            {
                // Last group. The 下筋 flag and the name set for lower bars carry through every call
                // from here to the end.
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuretsu.sZai1, uWS.uShitaChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が1種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
            }
            else if (uWS.uShitaChuretsu.iKei1 >= uWS.uShitaChuretsu.iKei2)
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuretsu.sZai1, uWS.uShitaChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuretsu.sZai2, uWS.uShitaChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }
            else
            {
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuretsu.sZai2, uWS.uShitaChuretsu.iKei2, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.大径, eUD_FLG.下筋, ref recYLall);
                setShukinTypeW2Sb(recYLall.uWS.sTekinName, uWS.uShitaChuretsu.sZai1, uWS.uShitaChuretsu.iKei1, eTC_TYPE.柱列, eTKN_KEI.径が2種類, eTKN_KEI.小径, eUD_FLG.下筋, ref recYLall);
            }
        }
    }
}
