/*
 * Builds the calculation records for wall rebar and wire mesh: the diagonal opening bar count,
 * opening wire mesh rows, opening cap bars and the ちがい壁 vertical bars. Each setter takes a fresh
 * UdtKeisan from getKabeKeisanRrecord and fills material, diameter, length, anchor length, joint
 * count, joint length, bar count and quantity in that order, because later steps read fields set
 * by earlier ones. Cap bars and ちがい壁 vertical bars are stored through SetKeisanRecord, while
 * opening wire mesh goes to KaikoWiremeshDataList. setChikakabeTatekinSb relies on small helpers
 * that all share one iShori grouping from 1 to 18. It also assigns shared fields (bGasflg,
 * dGasTgtkasho, iTekinKei and the relay-joint counters) before it calls setRelayjointData and
 * setGasatsuData.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 壁算定クラス
    /// </summary>
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 開口斜め補強筋の箇所数を求める
        /// </summary>
        private int getKabeKaikoNanamehokyokinKasho()
        {
            int iRowIndex, iColIndex;
            int iRtn = 0;
            // Lookup table of 15 rows and 13 columns. The row comes from TK.TATEGU_ICHI_TYPE and
            // the column from sCal.tTategu.keijoType, and both are 1-based, so each is reduced by
            // one before indexing.
            int[,] MAXFILTER =  new int[15,13] {
                { 2,  2,  1,  2,  3,  3, 1, 1, 3, 3, 2, 2, 1},
                { 3,  3,  3,  3,  4,  4, 2, 4, 4, 4, 4, 4, 2},
                { 2,  1,  2,  2,  3,  1, 1, 3, 3, 2, 2, 3, 1},
                { 3,  3,  3,  3,  4,  4, 4, 2, 4, 4, 4, 4, 2},
                { 5,  5,  5,  5,  6,  6, 6, 6, 6, 6, 6, 6, 4},
                { 3,  3,  3,  3,  4,  2, 4, 4, 4, 4, 4, 4, 2},
                { 2,  2,  2,  1,  1,  3, 3, 1, 2, 3, 3, 2, 1},
                { 3,  3,  3,  3,  2,  4, 4, 4, 4, 4, 4, 4, 2},
                { 1,  2,  2,  2,  1,  1, 3, 3, 2, 2, 3, 3, 1},
                { 1,  1,  0,  0,  0,  2, 0, 0, 1, 2, 1, 0, 0},
                { 1,  1,  1,  1,  0,  2, 0, 2, 2, 2, 2, 2, 0},
                { 0,  0,  1,  1,  0,  0, 0, 2, 1, 0, 1, 2, 0},
                { 1,  0,  0,  1,  2,  0, 0, 0, 2, 1, 0, 1, 0},
                { 1,  1,  1,  1,  2,  0, 2, 0, 2, 2, 2, 2, 0},
                { 0,  1,  1,  0,  0,  0, 2, 0, 0, 1, 2, 1, 0},
                };
            iRowIndex = TK.TATEGU_ICHI_TYPE.Value;
            iColIndex = sCal.tTategu.keijoType;
            // Any row outside 1–15 or column outside 1–13 skips the lookup and returns 0. For
            // example, row 5 and column 5 read MAXFILTER[4,4], which is 6, while column 14 returns
            // 0.
            if (1 <= iRowIndex && iRowIndex <= 15
                && 1 <= iColIndex && iColIndex <= 13)
            {
                iRtn = MAXFILTER[iRowIndex - 1, iColIndex - 1];
            }
            return iRtn;
        }

        /// <summary>
        /// 開口・その他のワイヤメッシュを設定する
        /// </summary>
        private void setKabeWiremeshData(string sWireCode, int iHon, int iWireKasho)
        {
            UdtKeisan result;

            // A record is only produced when the bar count and the place count are both positive
            // and the wire code is not blank. Otherwise nothing is added to KaikoWiremeshDataList.
            if (iHon > 0 && iWireKasho > 0 && !string.IsNullOrWhiteSpace(sWireCode))
            {
                result = getKabeKeisanRrecord();
                // BUZAI_CD 6 is the value used in this file for wire mesh rows, while the cap and
                // vertical bar records below use 3.
                result.BUZAI_CD = 6;
                result.WIRE_CD = sWireCode;
                result.WIRE_HON_1 = iHon;
                // WIRE_HON_2 carries the iWireKasho argument, while WIRE_KASHO is fixed at 1 and
                // TK.TATEGU_KASHO is the multiplier.
                result.WIRE_HON_2 = iWireKasho;
                result.WIRE_KASHO = 1;
                result.WIRE_BAISU = TK.TATEGU_KASHO;
                // SetCalcWiremeshSuryo receives the filled record, so every WIRE_ field above must
                // already be set. Wire mesh rows skip SetKeisanRecord and are only appended to
                // KaikoWiremeshDataList after the PC category is set.
                result.WIRE_SURYO = SetCalcWiremeshSuryo(result);
                // PCカットしないのでダミー
                setCalTetsuPCkbnResult(result, PCKBNTYPE.RC);

                // 開口補強計算書用算出データリストに追加
                KaikoWiremeshDataList.Add(result);
            }
        }

        /// <summary>
        /// 開口キャップ筋を設定する
        /// </summary>
        private void setKabeKaikoCapkinData(int iShori, string sZai, int iKei, decimal dPit)
        {
            UdtKeisan result;

            result = getKabeKeisanRrecord();
            result.BUZAI_CD = 3;

            // iShori 1 and 2 use one name code and 3 and 4 use another. Any other value leaves
            // TEKIN_NM as getKabeKeisanRrecord produced it, and TEKIN_HON later stays 0.
            switch (iShori)
            {
                case 1:
                case 2:
                    result.TEKIN_NM = GetTekinNm(10, 24); // ﾋｯﾊﾟﾘ菊
                    break;

                case 3:
                case 4:
                    result.TEKIN_NM = GetTekinNm(10, 23); // ﾋｯﾊﾟﾘ
                    break;
            }
            result.TEKIN_TYPE = 0;
            result.ZAI_CD = sZai;
            result.TEKIN_KEI = iKei;
            // The bar runs the rounded KL_ATSU_METER_ROUND20 length.
            result.TEKIN_LEN = KL_ATSU_METER_ROUND20;
            // Both ends get the same anchor length from the KL.SUICHOKU_CAP_TEI_LEN_SHIKI formula,
            // so TEI_LEN is twice that value. For example, 0.3 at each end gives 0.6.
            result.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki(KL.SUICHOKU_CAP_TEI_LEN_SHIKI, KL.CON_KYODO_CD, sZai, iKei);
            result.MIGI_TEI_LEN = result.HIDARI_TEI_LEN;
            result.TEI_LEN = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
            // The joint count depends on the diameter, the bar length and the total anchor length,
            // so it must come after the three assignments above.
            result.TGT_KASHO =
            CalTsugiteKasho(
                iKei,
                result.TEKIN_LEN.Value,
                result.TEI_LEN.Value
            );
            if (result.TGT_KASHO > 0)
            {
                // A joint length is only looked up when there is at least one joint. Type 3 is
                // used when CommonUtility.IsNullSpace gives an empty string for KL.TAIKB_KBN, and
                // type 4 otherwise. With no joints, TGT_LEN keeps its value from
                // getKabeKeisanRrecord.
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    result.TGT_LEN = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
                else
                {
                    result.TGT_LEN = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
            }
            // The total length must be computed before the converted length, because
            // CalTeijakuKanzanNagasa takes TEKIN_TOTAL_LEN as its input.
            result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
            result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            result.TEKIN_HON = 0;

            // Vertical cases (1, 2) spread bars over sCal.tTategu.avgH and horizontal cases (3, 4)
            // over avgW. The staggered variants double the pitch, so a pitch of 0.2 is passed as
            // 0.4.
            switch (iShori)
            {
                case 1: // 縦
                    result.TEKIN_HON = CalTekinHonsu(sCal.tTategu.avgH, dPit);
                    break;

                case 2: // 縦千鳥
                    result.TEKIN_HON = CalTekinHonsu(sCal.tTategu.avgH, dPit * 2);
                    break;

                case 3: // 横
                    result.TEKIN_HON = CalTekinHonsu(sCal.tTategu.avgW, dPit);
                    break;

                case 4: // 横千鳥
                    result.TEKIN_HON = CalTekinHonsu(sCal.tTategu.avgW, dPit * 2);
                    break;
            }
            // The quantity is computed from one place times TK.TATEGU_KASHO, and the weight is
            // left at 0.
            result.TEKIN_KASHO = 1;
            result.TEKIN_BAISU = TK.TATEGU_KASHO;
            result.TEKIN_SURYO = SetCalcTekinSuryo(result);
            result.TEKIN_JURYO = 0;

            // PCカットしないのでダミー
            setCalTetsuPCkbnResult(result, PCKBNTYPE.RC);
            // 計算データを格納する
            SetKeisanRecord(result);
        }

        /// <summary>
        /// ちがい壁タテ筋の部材名称を取得する
        /// </summary>
        private string getChikakabeTatekinTekinName(int iShori)
        {
            // Both name lookups use part code 10. TEKIN_2 is the second code for cases 1–9 and
            // SB_3 for cases 10–18.
            const int BUZAI_CD = 10;
            const int SB_3 = 3;
            const int TEKIN_2 = 2;
            string sRtn = "";

            // Any iShori outside 1–18 returns an empty name.
            switch (iShori)
            {
                // 外壁
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    {
                        sRtn = GetTekinNm(BUZAI_CD, TEKIN_2);
                        break;
                    }
                // 内壁
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    {
                        sRtn = GetTekinNm(BUZAI_CD, SB_3);
                        break;
                    }
            }
            return sRtn;
        }

        /// <summary>
        /// ちがい壁タテ筋の材質を取得する
        /// </summary>
        private string getChikakabeTatekinZaiCd(int iShori)
        {
            string sRtn = "";

            // Groups are 1,2,7,8 / 3,9 / 4,5 / 6 for SOTO_ fields, repeated nine higher for UCHI_
            // fields. The diameter and anchor-length helpers use the same grouping, so a change
            // here has to be mirrored there. Unmatched values return an empty string.
            switch (iShori)
            {
                case 1:
                case 2:
                case 7:
                case 8:
                    {
                        sRtn = CL.SOTO_CHUO_TATEKIN_ZAI_CD_1;
                        break;
                    }
                case 3:
                case 9:
                    {
                        sRtn = CL.SOTO_CHUO_TATEKIN_ZAI_CD_2;
                        break;
                    }
                case 4:
                case 5:
                    {
                        sRtn = CL.SOTO_TAN_TATEKIN_ZAI_CD_1;
                        break;
                    }
                case 6:
                    {
                        sRtn = CL.SOTO_TAN_TATEKIN_ZAI_CD_2;
                        break;
                    }
                case 10:
                case 11:
                case 16:
                case 17:
                    {
                        sRtn = CL.UCHI_CHUO_TATEKIN_ZAI_CD_1;
                        break;
                    }
                case 12:
                case 18:
                    {
                        sRtn = CL.UCHI_CHUO_TATEKIN_ZAI_CD_2;
                        break;
                    }
                case 13:
                case 14:
                    {
                        sRtn = CL.UCHI_TAN_TATEKIN_ZAI_CD_1;
                        break;
                    }
                case 15:
                    {
                        sRtn = CL.UCHI_TAN_TATEKIN_ZAI_CD_2;
                        break;
                    }
            }
            return sRtn;
        }

        /// <summary>
        /// ちがい壁タテ筋の径を取得する
        /// </summary>
        private int getChikakabeTatekinTekinKei(int iShori)
        {
            // Nullable so that a null CL diameter can be held. A null diameter and an unmatched
            // iShori both end as 0, which setChikakabeTatekinSb takes to mean no record is made.
            int? iRtn = 0;

            switch (iShori)
            {
                case 1:
                case 2:
                case 7:
                case 8:
                    {
                        iRtn = CL.SOTO_CHUO_TATEKIN_KEI_1;
                        break;
                    }
                case 3:
                case 9:
                    {
                        iRtn = CL.SOTO_CHUO_TATEKIN_KEI_2;
                        break;
                    }
                case 4:
                case 5:
                    {
                        iRtn = CL.SOTO_TAN_TATEKIN_KEI_1;
                        break;
                    }
                case 6:
                    {
                        iRtn = CL.SOTO_TAN_TATEKIN_KEI_2;
                        break;
                    }
                case 10:
                case 11:
                case 16:
                case 17:
                    {
                        iRtn = CL.UCHI_CHUO_TATEKIN_KEI_1;
                        break;
                    }
                case 12:
                case 18:
                    {
                        iRtn = CL.UCHI_CHUO_TATEKIN_KEI_2;
                        break;
                    }
                case 13:
                case 14:
                    {
                        iRtn = CL.UCHI_TAN_TATEKIN_KEI_1;
                        break;
                    }
                case 15:
                    {
                        iRtn = CL.UCHI_TAN_TATEKIN_KEI_2;
                        break;
                    }
            }
            if (iRtn == null)
            {
                return 0;
            }
            else
            {
                return (int)iRtn;
            }
        }

        /// <summary>
        /// ちがい壁タテ筋の定着長さを取得する
        /// </summary>
        private decimal getChikakabeTatekinTeiLen(int iShori, UdtKeisan result)
        {
            // Besides returning the total, this method writes the ue value into HIDARI_TEI_LEN and
            // the shita value into MIGI_TEI_LEN of the passed record. For an unmatched iShori,
            // those fields keep what they held.
            decimal? dRtn = 0;

            switch (iShori)
            {
                // 外壁中間
                case 1:
                case 2:
                case 7:
                case 8:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoChuoTatekinTei.ue1;
                        result.MIGI_TEI_LEN = sCal.tSotoChuoTatekinTei.shita1;
                        break;
                    }
                case 3:
                case 9:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoChuoTatekinTei.ue2;
                        result.MIGI_TEI_LEN = sCal.tSotoChuoTatekinTei.shita2;
                        break;
                    }
                // 外壁端
                case 4:
                case 5:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoTanbuTatekinTei.ue1;
                        result.MIGI_TEI_LEN = sCal.tSotoTanbuTatekinTei.shita1;
                        break;
                    }
                case 6:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoTanbuTatekinTei.ue2;
                        result.MIGI_TEI_LEN = sCal.tSotoTanbuTatekinTei.shita2;
                        break;
                    }
                // 内壁中間
                case 10:
                case 11:
                case 16:
                case 17:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiChuoTatekinTei.ue1;
                        result.MIGI_TEI_LEN = sCal.tUchiChuoTatekinTei.shita1;
                        break;
                    }
                case 12:
                case 18:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiChuoTatekinTei.ue2;
                        result.MIGI_TEI_LEN = sCal.tUchiChuoTatekinTei.shita2;
                        break;
                    }
                // 内壁端
                case 13:
                case 14:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiTanbuTatekinTei.ue1;
                        result.MIGI_TEI_LEN = sCal.tUchiTanbuTatekinTei.shita1;
                        break;
                    }
                case 15:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiTanbuTatekinTei.ue2;
                        result.MIGI_TEI_LEN = sCal.tUchiTanbuTatekinTei.shita2;
                        break;
                    }
            }
            // The return value is the sum of both ends. For example, ue1 0.4 and shita1 0.35 give
            // 0.75.
            dRtn = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
            return dRtn.Value;
        }

        /// <summary>
        /// ちがい壁ヨコ筋の定着長さを取得する
        /// </summary>
        private decimal getChikakabeYokokinTeiLen(int iShori, UdtKeisan result)
        {
            decimal? dRtn = 0;

            // Same iShori grouping as the vertical helper, but it reads the hidari and migi fields
            // of the horizontal anchor tables and writes them into the same two record fields.
            switch (iShori)
            {
                // 外壁中間
                case 1:
                case 2:
                case 7:
                case 8:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoChuoYokokinTei.hidari1;
                        result.MIGI_TEI_LEN = sCal.tSotoChuoYokokinTei.migi1;
                        break;
                    }
                case 3:
                case 9:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoChuoYokokinTei.hidari2;
                        result.MIGI_TEI_LEN = sCal.tSotoChuoYokokinTei.migi2;
                        break;
                    }
                // 外壁端
                case 4:
                case 5:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoTanbuYokokinTei.hidari1;
                        result.MIGI_TEI_LEN = sCal.tSotoTanbuYokokinTei.migi1;
                        break;
                    }
                case 6:
                    {
                        result.HIDARI_TEI_LEN = sCal.tSotoTanbuYokokinTei.hidari2;
                        result.MIGI_TEI_LEN = sCal.tSotoTanbuYokokinTei.migi2;
                        break;
                    }
                // 内壁中間
                case 10:
                case 11:
                case 16:
                case 17:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiChuoYokokinTei.hidari1;
                        result.MIGI_TEI_LEN = sCal.tUchiChuoYokokinTei.migi1;
                        break;
                    }
                case 12:
                case 18:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiChuoYokokinTei.hidari2;
                        result.MIGI_TEI_LEN = sCal.tUchiChuoYokokinTei.migi2;
                        break;
                    }
                // 内壁端
                case 13:
                case 14:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiTanbuYokokinTei.hidari1;
                        result.MIGI_TEI_LEN = sCal.tUchiTanbuYokokinTei.migi1;
                        break;
                    }
                case 15:
                    {
                        result.HIDARI_TEI_LEN = sCal.tUchiTanbuYokokinTei.hidari2;
                        result.MIGI_TEI_LEN = sCal.tUchiTanbuYokokinTei.migi2;
                        break;
                    }
            }
            // As in the vertical helper, the record's two end lengths are overwritten, and their
            // sum is returned.
            dRtn = result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN;
            return dRtn.Value;
        }

        /// <summary>
        /// ちがい壁タテ筋を設定する
        /// </summary>
        private void setChikakabeTatekinSb(int iShori)
        {
            UdtKeisan result;
            int iTekin_kei = getChikakabeTatekinTekinKei(iShori);
            // The diameter and bar count are computed first. A record is only stored when the
            // diameter is non-zero and the count helper reports no error; otherwise nothing is
            // stored and the shared fields are left untouched.
            int iTekin_hon = getChikakabeTatekinTekinHon(iShori, out int iTekin_hon_err);

            if (iTekin_kei != 0 && iTekin_hon_err == 0)
            {
                result = getKabeKeisanRrecord();
                result.BUZAI_CD = 3;
                result.TEKIN_NM = getChikakabeTatekinTekinName(iShori);
                result.TEKIN_TYPE = 0;
                result.ZAI_CD = getChikakabeTatekinZaiCd(iShori);
                result.TEKIN_KEI = iTekin_kei;
                // The bar length is the wall height sCal.kabedaka.
                result.TEKIN_LEN = sCal.kabedaka;
                // This call fills HIDARI_TEI_LEN and MIGI_TEI_LEN on result, and their sum becomes
                // TEI_LEN.
                result.TEI_LEN = getChikakabeTatekinTeiLen(iShori, result);
                // This call also sets bGasflg and dGasTgtkasho. When gas pressure welding applies
                // it returns 0, so TGT_LEN is then set to 0 below.
                result.TGT_KASHO = getChikakabeTatekinTgtKasho(result.TEKIN_KEI.Value, result.TEKIN_LEN.Value, result.TEI_LEN.Value);
                if (result.TGT_KASHO > 0)
                {
                    // The joint length always uses type 4 with CL.CON_KYODO_CD, unlike the cap
                    // bar, which chooses 3 or 4.
                    result.TGT_LEN = getKabeTeichakuTsugiteNagasa(4, CL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
                else
                {
                    result.TGT_LEN = 0;
                }
                result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
                result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                result.TEKIN_HON = iTekin_hon;
                result.TEKIN_KASHO = 1;
                // The multiplier here is M.KASHO, not TK.TATEGU_KASHO.
                result.TEKIN_BAISU = M.KASHO;
                result.TEKIN_SURYO = SetCalcTekinSuryo(result);
                result.TEKIN_JURYO = 0;
                // Both PC category codes are written as "0" directly rather than through
                // setCalTetsuPCkbnResult.
                result.PC_KBN_CD = "0";
                result.PC_KBN_CD_SUB = "0";
                // GLOVAL PARAM
                iTekinKei = (int)result.TEKIN_KEI;
                // The shared counters are copied from the finished record, and the horizontal
                // relay-joint values are zeroed, right before setRelayjointData and setGasatsuData
                // run. This keeps those values matched to this record.
                iTekinHon = (int)result.TEKIN_HON;
                iTekinKasho = (int)result.TEKIN_KASHO;
                iTekinBaisu = (int)result.TEKIN_BAISU;
                iRelayjointTatekinKei = (int)result.TEKIN_KEI;
                iRelayjointTatekinHon = (int)result.TEKIN_HON;
                iRelayjointYokokinHon = 0;
                iRelayjointYokokinKei = 0;

                // The record is stored first, then the relay-joint and gas data are set from the
                // shared fields assigned above.
                SetKeisanRecord(result);
                setRelayjointData();
                setGasatsuData();
            }
        }

        /// <summary>
        /// ちがい壁タテ筋の継手箇所を取得する
        /// </summary>
        private decimal getChikakabeTatekinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
            // ガス圧接を行い、かつ対象径以上であれば継手箇所をガス圧接用に保持する
            if (keisanJoken.CHIKAKABE_GASATSU_FLG == true && iKei >= keisanJoken.CHIKAKABE_GASATSU_KEI)
            {
                // When the gas flag is on and the diameter reaches CHIKAKABE_GASATSU_KEI, the
                // count (sCal.tatekinTgtKeisu plus CalTsugiteKasho) is kept in dGasTgtkasho and 0
                // is returned. For example, with a threshold of 19, diameter 22 takes this path
                // while 16 returns the count.
                bGasflg = true;
                dGasTgtkasho = sCal.tatekinTgtKeisu + CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                return 0;
            }
            else
            {
                // Otherwise the gas state is cleared, so no value from an earlier bar carries
                // over, and the same sum is returned as the joint count.
                bGasflg = false;
                dGasTgtkasho = 0;
                return sCal.tatekinTgtKeisu + CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
            }
        }

        /// <summary>
        /// ちがい壁タテ筋の本数を取得する
        /// </summary>
        private int getChikakabeTatekinTekinHon(int iShori, out int iErr)
        {
            int iRtn = 0;
            // Span per group: 1–3 and 10–12 use UCHI_SUNPO_METER_ROUND20, 4–6 sotoTanbu, 7–9
            // sotoChuo, 13–15 uchiTanbu and 16–18 uchiChuo. Any other value leaves 0.
            decimal dKabedakaH = 0;
            int iHon_calc_type;

            switch (iShori)
            {
                // 外壁中間・内壁中間
                case 1:
                case 2:
                case 3:
                case 10:
                case 11:
                case 12:
                    dKabedakaH = UCHI_SUNPO_METER_ROUND20;
                    break;
                // 外壁端
                case 4:
                case 5:
                case 6:
                    dKabedakaH = sCal.tKabehaba.sotoTanbu;
                    break;
                // 外壁中間
                case 7:
                case 8:
                case 9:
                    dKabedakaH = sCal.tKabehaba.sotoChuo;
                    break;
                // 内壁端
                case 13:
                case 14:
                case 15:
                    dKabedakaH = sCal.tKabehaba.uchiTanbu;
                    break;
                case 16:
                case 17:
                case 18:
                    dKabedakaH = sCal.tKabehaba.uchiChuo;
                    break;
            }
            // 割増範囲
            if(kabeKijun.WARI_HANI_TYPE == 1)
            {
                switch (iShori)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 16:
                    case 17:
                    case 18:
                        dKabedakaH = dKabedakaH - 0.05M;
                        break;
                }
            }
            // 本数算定方式
            if(kabeKijun.HON_CALC_TYPE == 1)
            {
                iHon_calc_type = 0;
            }
            else
            {
                iHon_calc_type = 1;
            }
            // Staggered cases double the pitch. End cases 4, 5, 13 and 14 double (count + offset),
            // and 6 and 15 double the count alone. Cases 7, 9, 16 and 18 drop one bar, and 3, 8,
            // 12 and 17 take the count as is. For example, with CalChkTekinHonsu returning 10 and
            // offset 1: case 4 gives 22, case 6 gives 20 and case 7 gives 9.
            switch (iShori)
            {
                // ちがい壁外壁中間・縦
                case 1:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value, out iErr) + iHon_calc_type;
                    break;
                // ちがい壁外壁中間・千鳥
                case 2:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr) + iHon_calc_type;
                    break;
                // ちがい壁外壁中間・左右千鳥
                case 3:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                // ちがい壁外壁端・縦
                case 4:
                    iRtn = (CalChkTekinHonsu(dKabedakaH, CL.SOTO_TAN_TATEKIN_PITCH_METER.Value, out iErr) + iHon_calc_type) * 2;
                    break;
                // ちがい壁外壁端・千鳥
                case 5:
                    iRtn = (CalChkTekinHonsu(dKabedakaH, CL.SOTO_TAN_TATEKIN_PITCH_METER.Value * 2, out iErr) + iHon_calc_type) * 2;
                    break;
                // ちがい壁外壁端・左右千鳥
                case 6:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_TAN_TATEKIN_PITCH_METER.Value * 2, out iErr) * 2;
                    break;
                // ちがい壁外壁中間・縦
                case 7:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value, out iErr) - 1;
                    break;
                // ちがい壁外壁中間・千鳥
                case 8:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                // ちがい壁外壁中間・左右千鳥
                case 9:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.SOTO_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr) - 1;
                    break;
                // ちがい壁内壁中間・縦
                case 10:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value, out iErr) + iHon_calc_type;
                    break;
                // ちがい壁内壁中間・千鳥
                case 11:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr) + iHon_calc_type;
                    break;
                // ちがい壁内壁中間・左右千鳥
                case 12:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                // ちがい壁内壁端・縦
                case 13:
                    iRtn = (CalChkTekinHonsu(dKabedakaH, CL.UCHI_TAN_TATEKIN_PITCH_METER.Value, out iErr) + iHon_calc_type) * 2;
                    break;
                // ちがい壁内壁端・千鳥
                case 14:
                    iRtn = (CalChkTekinHonsu(dKabedakaH, CL.UCHI_TAN_TATEKIN_PITCH_METER.Value * 2, out iErr) + iHon_calc_type) * 2;
                    break;
                // ちがい壁内壁端・左右千鳥
                case 15:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_TAN_TATEKIN_PITCH_METER.Value * 2, out iErr) * 2;
                    break;
                // ちがい壁内壁中間・縦
                case 16:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value, out iErr) - 1;
                    break;
                // ちがい壁内壁中間・千鳥
                case 17:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                // ちがい壁内壁中間・左右千鳥
                case 18:
                    iRtn = CalChkTekinHonsu(dKabedakaH, CL.UCHI_CHUO_TATEKIN_PITCH_METER.Value * 2, out iErr) - 1;
                    break;
                // Each listed case assigns iErr through CalChkTekinHonsu. An unmatched iShori sets
                // iErr to 1 and returns 0, which makes setChikakabeTatekinSb store nothing.
                default:
                    iErr = 1;
                    break;
            }
            return iRtn;
        }

    }

}
