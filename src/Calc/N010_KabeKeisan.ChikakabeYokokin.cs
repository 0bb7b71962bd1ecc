/*
 * Works out anchorage lengths for the vertical and horizontal bars of a 地中梁 wall, and builds the
 * calculation records for its 横筋 and 上下端部筋. setChikakabeTeichakuLen reads anchorage codes from M
 * and bar data from CL for one 縦横/内外/中央端部 combination, picks a length source for each side, and
 * writes four lengths into one sCal structure. For horizontal bars, a 処理区分 from 1 to 18 picks the
 * material, diameter, wall height and pitch through parallel switch tables. setChikakabeYokokinSb
 * combines these into a UdtKeisan record, stores it, then hands off to the relay-joint and 加数筋
 * steps through shared instance fields. setChikakabeJogetanbukinSb builds an 端部筋 record, and
 * getJogetanbukinTeiLen decides which side of it carries the anchorage.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 地中梁該当する建材の長さを設定する。
        /// </summary>
        /// <param name="eTykbn">   縦横区分(縦・横)			</param>
        /// <param name="eNgkbn">   内外区分(内側・外側)		</param>
        /// <param name="eCtkbn">   中央端部区分(中央・端部)	</param>
        private void setChikakabeTeichakuLen(TATEYOKO eTykbn, NAIGAI eNgkbn, CHUOTANBU eCtkbn)
        {
            decimal tatekinUeTeichakuLen;
            // The second-bar lengths start at 0 and are overwritten only when tatekinKei2 > 0. So
            // when there is no second bar, 0 is stored for it.
            decimal tatekinUeTeichakuLen2 = 0;
            decimal tatekinShitaTeichakuLen = 0;
            decimal tatekinShitaTeichakuLen2 = 0;
            string tUeKbn;              // 定着区分
            string tUeLen;              // 定長
            string tShitaKbn;           // 定着区分
            string tShitaLen;           // 定長
            string anchorKbn;           // アンカー区分
            string tatekinZai;          // 建材名（1）
            int tatekinKei;             // 摘要径（1）
            string tatekinZai2;         // 建材名（2）
            int tatekinKei2;            // 摘要径（2）
            // The same concrete strength code goes to every length lookup in this method.
            string kyodoCd = CL.CON_KYODO_CD;
            // anchorKbn is read only on the vertical path; the horizontal path leaves it as "" and
            // never uses it.
            anchorKbn = "";

            // 縦横区分、内外区分、中央端部区分により定着長と建材名を取得
            if (eTykbn == TATEYOKO.TATE)
            {
                // NAIGAI.O selects the outer (SOTO) fields and any other value selects the inner
                // (UCHI) fields. Likewise, CHUOTANBU.CHUO selects the center fields and any other
                // value selects the end (TAN) fields.
                if (eNgkbn == NAIGAI.O)
                {// 外側の地中梁縦横内外の処理を行う
                    tUeKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_UE_SOTO);
                    tUeLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_UE_SOTO);
                    tShitaKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_SHITA_SOTO);
                    tShitaLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_SHITA_SOTO);
                    anchorKbn = CommonUtility.IsNullSpace(CL.SOTO_ANCHOR_KBN);
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.SOTO_CHUO_TATEKIN_ZAI_CD_1);
                        // A null diameter becomes 0. For the second bar this turns off every
                        // tatekinKei2 > 0 branch below.
                        tatekinKei = CL.SOTO_CHUO_TATEKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.SOTO_CHUO_TATEKIN_ZAI_CD_2);
                        tatekinKei2 = CL.SOTO_CHUO_TATEKIN_KEI_2 ?? 0;
                    }
                    else
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.SOTO_TAN_TATEKIN_ZAI_CD_1);
                        tatekinKei = CL.SOTO_TAN_TATEKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.SOTO_TAN_TATEKIN_ZAI_CD_2);
                        tatekinKei2 = CL.SOTO_TAN_TATEKIN_KEI_2 ?? 0;
                    }
                }
                else
                {// 内側の地中梁縦横内外の処理を行う
                    tUeKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_UE_UCHI);
                    tUeLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_UE_UCHI);
                    tShitaKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_SHITA_UCHI);
                    tShitaLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_SHITA_UCHI);
                    anchorKbn = CommonUtility.IsNullSpace(CL.UCHI_ANCHOR_KBN);
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.UCHI_CHUO_TATEKIN_ZAI_CD_1);
                        tatekinKei = CL.UCHI_CHUO_TATEKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.UCHI_CHUO_TATEKIN_ZAI_CD_2);
                        tatekinKei2 = CL.UCHI_CHUO_TATEKIN_KEI_2 ?? 0;
                    }
                    else
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.UCHI_TAN_TATEKIN_ZAI_CD_1);
                        tatekinKei = CL.UCHI_TAN_TATEKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.UCHI_TAN_TATEKIN_ZAI_CD_2);
                        tatekinKei2 = CL.UCHI_TAN_TATEKIN_KEI_2 ?? 0;
                    }
                }
                // 定着長(上)の算出
                if (tUeKbn != "" || tUeLen != "")
                {
                    // If either the upper 定着区分 or 定長 is non-empty, the upper length comes from
                    // getTatekinTeichakuLen with the upper join size. Only when both are empty
                    // does the anchor kind decide.
                    tatekinUeTeichakuLen = getTatekinTeichakuLen(tUeKbn, tUeLen, kyodoCd, tatekinZai, tatekinKei, sCal.joinSunpoUe);
                    if (tatekinKei2 > 0)
                    {
                        tatekinUeTeichakuLen2 = getTatekinTeichakuLen(tUeKbn, tUeLen, kyodoCd, tatekinZai2, tatekinKei2, sCal.joinSunpoUe);
                    }
                }
                else
                {
                    // With anchor kind "2" or "3", the upper length is the upper join size itself.
                    // Any other kind, including "" and "1", falls back to
                    // getKabeTeichakuTsugiteNagasa with kind 2.
                    if (anchorKbn == "2" || anchorKbn == "3")
                    {				// アンカー区分が2：逆梁又は3：逆梁＋下アンカー	
                        tatekinUeTeichakuLen = sCal.joinSunpoUe;
                        if (tatekinKei2 > 0)
                        {
                            tatekinUeTeichakuLen2 = sCal.joinSunpoUe;
                        }
                    }
                    else
                    {
                        tatekinUeTeichakuLen = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai, tatekinKei);
                        if (tatekinKei2 > 0)
                        {
                            tatekinUeTeichakuLen2 = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai2, tatekinKei2);
                        }
                    }
                }

                // 定着長(下)の算出
                if (tShitaKbn != "" || tShitaLen != "")
                {
                    // The lower side mirrors the upper side but uses joinSunpoShitaHarisei as the
                    // join size.
                    tatekinShitaTeichakuLen = getTatekinTeichakuLen(tShitaKbn, tShitaLen, kyodoCd, tatekinZai, tatekinKei, sCal.joinSunpoShitaHarisei);
                    if (tatekinKei2 > 0)
                    {
                        tatekinShitaTeichakuLen2 = getTatekinTeichakuLen(tShitaKbn, tShitaLen, kyodoCd, tatekinZai2, tatekinKei2, sCal.joinSunpoShitaHarisei);
                    }
                }
                else
                {
                    // Anchor kinds "1" and "3" tie the lower end to the join size. "2" and "" use
                    // the kind-2 anchorage length instead.
                    if (anchorKbn == "1" || anchorKbn == "3")
                    {			// アンカー区分が1：通し又は3：逆梁＋下アンカー
                        // KAI_SEQ is nullable, and a null value fails the >= test, so it takes the
                        // zero branch. Example: KAI_SEQ 1 stores 0, while KAI_SEQ 2 stores
                        // joinSunpoShitaHarisei.
                        if (M.KAI_SEQ >= 2 && M.KAI_SEQ != null)
                        {		// 階シーケンスが２以上の場合
                            tatekinShitaTeichakuLen = sCal.joinSunpoShitaHarisei;
                            if (tatekinKei2 > 0)
                            {
                                tatekinShitaTeichakuLen2 = sCal.joinSunpoShitaHarisei;
                            }
                        }
                        else
                        {										// それ以外
                            tatekinShitaTeichakuLen = 0;
                            tatekinShitaTeichakuLen2 = 0;
                        }
                    }
                    else
                    {
                        tatekinShitaTeichakuLen = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai, tatekinKei);
                        if (tatekinKei2 > 0)
                        {
                            tatekinShitaTeichakuLen2 = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai2, tatekinKei2);
                        }
                    }
                }
                // The same two flags that chose the inputs also choose which of four sCal
                // structures receives the results. Each call fills only one of them, so all
                // vertical cases need one call per 内外/中央端部 pair.
                if (eNgkbn == NAIGAI.O)
                {
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        sCal.tSotoChuoTatekinTei.ue1 = tatekinUeTeichakuLen;
                        sCal.tSotoChuoTatekinTei.ue2 = tatekinUeTeichakuLen2;
                        sCal.tSotoChuoTatekinTei.shita1 = tatekinShitaTeichakuLen;
                        sCal.tSotoChuoTatekinTei.shita2 = tatekinShitaTeichakuLen2;
                    }
                    else
                    {
                        sCal.tSotoTanbuTatekinTei.ue1 = tatekinUeTeichakuLen;
                        sCal.tSotoTanbuTatekinTei.ue2 = tatekinUeTeichakuLen2;
                        sCal.tSotoTanbuTatekinTei.shita1 = tatekinShitaTeichakuLen;
                        sCal.tSotoTanbuTatekinTei.shita2 = tatekinShitaTeichakuLen2;
                    }
                }
                else
                {
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        sCal.tUchiChuoTatekinTei.ue1 = tatekinUeTeichakuLen;
                        sCal.tUchiChuoTatekinTei.ue2 = tatekinUeTeichakuLen2;
                        sCal.tUchiChuoTatekinTei.shita1 = tatekinShitaTeichakuLen;
                        sCal.tUchiChuoTatekinTei.shita2 = tatekinShitaTeichakuLen2;
                    }
                    else
                    {
                        sCal.tUchiTanbuTatekinTei.ue1 = tatekinUeTeichakuLen;
                        sCal.tUchiTanbuTatekinTei.ue2 = tatekinUeTeichakuLen2;
                        sCal.tUchiTanbuTatekinTei.shita1 = tatekinShitaTeichakuLen;
                        sCal.tUchiTanbuTatekinTei.shita2 = tatekinShitaTeichakuLen2;
                    }
                }
            }
            else
            {
                // 横方向の場合
                if (eNgkbn == NAIGAI.O)
                {// 外側の地中梁縦横内外の処理を行う
                    // On the horizontal path, the "Ue" variables hold the left (HIDARI) values and
                    // the "Shita" variables hold the right (MIGI) values. They are stored as
                    // hidari and migi below.
                    tUeKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_HIDARI_SOTO);
                    tUeLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_HIDARI_SOTO);
                    tShitaKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_MIGI_SOTO);
                    tShitaLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_MIGI_SOTO);
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.SOTO_CHUO_YOKOKIN_ZAI_CD_1);
                        tatekinKei = CL.SOTO_CHUO_YOKOKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.SOTO_CHUO_YOKOKIN_ZAI_CD_2);
                        tatekinKei2 = CL.SOTO_CHUO_YOKOKIN_KEI_2 ?? 0;
                    }
                    else
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.SOTO_TAN_YOKOKIN_ZAI_CD_1);
                        tatekinKei = CL.SOTO_TAN_YOKOKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.SOTO_TAN_YOKOKIN_ZAI_CD_2);
                        tatekinKei2 = CL.SOTO_TAN_YOKOKIN_KEI_2 ?? 0;
                    }
                }
                else
                {// 内側の地中梁縦横内外の処理を行う
                    tUeKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_HIDARI_UCHI);
                    tUeLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_HIDARI_UCHI);
                    tShitaKbn = CommonUtility.IsNullSpace(M.SHUKIN_TEI_KBN_MIGI_UCHI);
                    tShitaLen = CommonUtility.IsNullSpace(M.SHUKIN_TEI_LEN_MIGI_UCHI);
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.UCHI_CHUO_YOKOKIN_ZAI_CD_1);
                        tatekinKei = CL.UCHI_CHUO_YOKOKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.UCHI_CHUO_YOKOKIN_ZAI_CD_2);
                        tatekinKei2 = CL.UCHI_CHUO_YOKOKIN_KEI_2 ?? 0;
                    }
                    else
                    {
                        tatekinZai = CommonUtility.IsNullSpace(CL.UCHI_TAN_YOKOKIN_ZAI_CD_1);
                        tatekinKei = CL.UCHI_TAN_YOKOKIN_KEI_1 ?? 0;
                        tatekinZai2 = CommonUtility.IsNullSpace(CL.UCHI_TAN_YOKOKIN_ZAI_CD_2);
                        tatekinKei2 = CL.UCHI_TAN_YOKOKIN_KEI_2 ?? 0;
                    }
                }
                // 定着長(上)の算出
                if (tUeKbn != "" || tUeLen != "")
                {
                    // getYokokinTeichakuLen receives both the X and Y join sizes of the left side,
                    // in place of the single vertical join size.
                    tatekinUeTeichakuLen = getYokokinTeichakuLen(tUeKbn, tUeLen, kyodoCd, tatekinZai, tatekinKei
                                                                , sCal.joinSunpoHidariX, sCal.joinSunpoHidariY);
                    if (tatekinKei2 > 0)
                    {
                        tatekinUeTeichakuLen2 = getYokokinTeichakuLen(tUeKbn, tUeLen, kyodoCd, tatekinZai2, tatekinKei2
                                                                    , sCal.joinSunpoHidariX, sCal.joinSunpoHidariY);
                    }
                }
                else
                {
                    // There is no anchor-kind branch horizontally: a left side with no 定着区分 or 定長
                    // always uses the kind-2 anchorage length.
                    tatekinUeTeichakuLen = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai, tatekinKei);
                    if (tatekinKei2 > 0)
                    {
                        tatekinUeTeichakuLen2 = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai2, tatekinKei2);
                    }
                }
                // 定着長(下)の算出
                if (tShitaKbn != "" || tShitaLen != "")
                {
                    // The right side uses the right-hand X and Y join sizes.
                    tatekinShitaTeichakuLen = getYokokinTeichakuLen(tShitaKbn, tShitaLen, kyodoCd, tatekinZai, tatekinKei
                                                                    , sCal.joinSunpoMigiX, sCal.joinSunpoMigiY);
                    if (tatekinKei2 > 0)
                    {
                        tatekinShitaTeichakuLen2 = getYokokinTeichakuLen(tShitaKbn, tShitaLen, kyodoCd, tatekinZai2, tatekinKei2
                                                                    , sCal.joinSunpoMigiX, sCal.joinSunpoMigiY);
                    }
                }
                else
                {
                    tatekinShitaTeichakuLen = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai, tatekinKei);
                    if (tatekinKei2 > 0)
                    {
                        tatekinShitaTeichakuLen2 = getKabeTeichakuTsugiteNagasa(2, kyodoCd, tatekinZai2, tatekinKei2);
                    }
                }
                // The left/right results go to one of four horizontal structures, chosen by the
                // same 内外 and 中央端部 rules as the vertical path.
                if (eNgkbn == NAIGAI.O)
                {
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        sCal.tSotoChuoYokokinTei.hidari1 = tatekinUeTeichakuLen;
                        sCal.tSotoChuoYokokinTei.hidari2 = tatekinUeTeichakuLen2;
                        sCal.tSotoChuoYokokinTei.migi1 = tatekinShitaTeichakuLen;
                        sCal.tSotoChuoYokokinTei.migi2 = tatekinShitaTeichakuLen2;
                    }
                    else
                    {
                        sCal.tSotoTanbuYokokinTei.hidari1 = tatekinUeTeichakuLen;
                        sCal.tSotoTanbuYokokinTei.hidari2 = tatekinUeTeichakuLen2;
                        sCal.tSotoTanbuYokokinTei.migi1 = tatekinShitaTeichakuLen;
                        sCal.tSotoTanbuYokokinTei.migi2 = tatekinShitaTeichakuLen2;
                    }
                }
                else
                {
                    if (eCtkbn == CHUOTANBU.CHUO)
                    {
                        sCal.tUchiChuoYokokinTei.hidari1 = tatekinUeTeichakuLen;
                        sCal.tUchiChuoYokokinTei.hidari2 = tatekinUeTeichakuLen2;
                        sCal.tUchiChuoYokokinTei.migi1 = tatekinShitaTeichakuLen;
                        sCal.tUchiChuoYokokinTei.migi2 = tatekinShitaTeichakuLen2;
                    }
                    else
                    {
                        sCal.tUchiTanbuYokokinTei.hidari1 = tatekinUeTeichakuLen;
                        sCal.tUchiTanbuYokokinTei.hidari2 = tatekinUeTeichakuLen2;
                        sCal.tUchiTanbuYokokinTei.migi1 = tatekinShitaTeichakuLen;
                        sCal.tUchiTanbuYokokinTei.migi2 = tatekinShitaTeichakuLen2;
                    }
                }
            }
        }

        /// <summary>
        /// 地中梁用横筋名称を取得する
        /// </summary>
        /// <param name="iShori">処理区分（該当の建材）</param>
        /// <returns>横筋名称</returns>
        private string getChikakabeYokokinTekinName(int iShori)
        {
            string sResult = "";

            // Values 1–9 give the outer-side name and 10–18 the inner-side name. Any other value
            // returns "".
            switch (iShori)
            {
                // 外周部横筋(追加)
                case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8: case 9:
                    sResult = GetTekinNm((int)BZCD.K_CHIKAKABE, (int)KOB_OTH_TEK.CAB_K_OUT);
                    break;
                // 内周部横筋(追加)
                case 10: case 11: case 12: case 13: case 14: case 15: case 16: case 17: case 18:
                    sResult = GetTekinNm((int)BZCD.K_CHIKAKABE, (int)KOB_OTH_TEK.CAB_K_IN);
                    break;
            }

            return sResult;
        }

        /// <summary>
        /// 地中梁用横筋の摘要径を取得する
        /// </summary>
        /// <param name="iShori">処理区分（該当の建材）</param>
        private void setChikakabeYokokinSb(int iShori)
        {
            UdtKeisan result;
            int iHon, iErr;
            int iKei;                   // 摘要径
            // The diameter and the bar count are both resolved from the same 処理区分 before anything
            // is recorded. The count call also reports an error flag.
            iKei = getChikakabeYokokinTekinKei(iShori);
            iHon = getChikakabeYokokinTekinHon(iShori, out iErr);

            // 摘要径が０以外、且つ本数算出エラーがない場合登録する
            if (iKei != 0 && iErr == 0)
            {
                // A record is built only when the diameter is non-zero and the count had no error.
                // Example: a 処理区分 of 19 gives diameter 0 and iErr 1, so nothing is stored. Field
                // order matters: TEI_LEN is computed from result after ZAI_CD, TEKIN_KEI and
                // TEKIN_LEN are set. TGT_LEN depends on TGT_KASHO. The total length depends on
                // both, and the quantity depends on the count, 箇所 and 倍率.
                result = getKabeKeisanRrecord();
                // 部材種別
                result.BUZAI_CD = (int)BUZAI.KABE;
                // 摘要名称
                result.TEKIN_NM = getChikakabeYokokinTekinName(iShori);
                // 摘要種別
                result.TEKIN_TYPE = (int)TEKINTYPE.KUMITATE;
                // 材料コード
                result.ZAI_CD = getChikakabeYokokinZaiCd(iShori);
                // 摘要径
                result.TEKIN_KEI = iKei;
                // 摘要長さ
                result.TEKIN_LEN = UCHI_SUNPO_METER_ROUND20;
                // 定長
                result.TEI_LEN = getChikakabeYokokinTeiLen(iShori, result);
                // 当量兼差
                result.TGT_KASHO = getChikakabeYokokinTgtKasho((int)result.TEKIN_KEI, (decimal)result.TEKIN_LEN, (decimal)result.TEI_LEN);
                // 当量兼差長
                if (result.TGT_KASHO > 0)
                {
                    // A joint length is added only when there is a positive joint count. When the
                    // 加数筋 path applies, getChikakabeYokokinTgtKasho returns 0, so TGT_LEN ends up
                    // 0.
                    result.TGT_LEN = getKabeTeichakuTsugiteNagasa((int)ANCKBN.SOTANE1, CL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
                else
                {
                    result.TGT_LEN = 0;
                }
                // 摘要総長さ
                result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
                // 摘要定尺換算長さ
                result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
                // 本数
                result.TEKIN_HON = iHon;
                // 箇所
                result.TEKIN_KASHO = 1;
                // 倍率
                result.TEKIN_BAISU = M.KASHO;
                // 摘要数量
                result.TEKIN_SURYO = SetCalcTekinSuryo(result);
                // 摘要重量
                result.TEKIN_JURYO = 0;
                // 曲加工区分
                result.PC_KBN_CD = "0";
                // 曲加工区分(S）
                result.PC_KBN_CD_SUB = "0";

                // 中子継ぎを含む摘要径を設定
                iTekinKei = (int)result.TEKIN_KEI;
                iTekinHon = (int)result.TEKIN_HON;
                iTekinKasho = (int)result.TEKIN_KASHO;
                iTekinBaisu = (int)result.TEKIN_BAISU;
                // These fields describe a horizontal bar for the relay-joint step: the vertical
                // diameter and count are zeroed, and the horizontal ones are copied from this
                // record.
                iRelayjointTatekinKei = 0;
                iRelayjointTatekinHon = 0;
                iRelayjointYokokinKei = (int)result.TEKIN_KEI;
                iRelayjointYokokinHon = (int)result.TEKIN_HON;
                // The record is stored first. setRelayjointData and setGasatsuData take no
                // arguments and run right after the shared fields above (and bGasflg/dGasTgtkasho)
                // have been assigned for this record.
                SetKeisanRecord(result);

                // 地中梁横筋の中子継ぎ処理を行う
                setRelayjointData();

                // 地中梁横筋の加数筋処理を行う
                setGasatsuData();
            }
        }

        /// <summary>
        /// 地中梁横筋の当量兼差を算出する
        /// </summary>
        /// <param name="iKei">   摘要径</param>
        /// <param name="dTekinLen">    摘要長さ</param>
        /// <param name="dTeiLen">  定長</param>
        /// <returns></returns>
        private decimal getChikakabeYokokinTgtKasho(int iKei, decimal dTekinLen, decimal dTeiLen)
        {
            // When 加数筋 is on and the diameter is at or above the configured threshold, the joint
            // count moves to dGasTgtkasho and 0 is returned, so the main record shows no joints.
            // Example: with a threshold of 22, diameter 25 takes this path, while diameter 19 gets
            // its count returned normally.
            if (keisanJoken.CHIKAKABE_GASATSU_FLG == true
                && iKei >= keisanJoken.CHIKAKABE_GASATSU_KEI)
            {
                bGasflg = true;
                dGasTgtkasho = CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
                return 0;
            }

            // Both values are reset here, so 加数筋 state from an earlier record does not carry into
            // this one.
            bGasflg = false;
            dGasTgtkasho = 0;

            return CalTsugiteKasho(iKei, dTekinLen, dTeiLen);
        }

        /// <summary>
        /// 地中梁用縦筋名称を取得する
        /// </summary>
        private string getChikakabeTekinName(int iShori)
        {
            int pitShori = 0;

            // This produces the same name as getChikakabeYokokinTekinName for every 処理区分. pitShori
            // stays 0 outside 1–18, which leads to "".
            switch (iShori)
            {
                // 外周部横筋(追加)
                case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8: case 9:
                    pitShori = (int)KOB_OTH_TEK.CAB_K_OUT;
                    break;
                // 内周部横筋(追加)
                case 10: case 11: case 12: case 13: case 14: case 15: case 16: case 17: case 18:
                    pitShori = (int)KOB_OTH_TEK.CAB_K_IN;
                    break;
            }
            if (pitShori != 0)
            {
                return GetTekinNm((int)BZCD.K_CHIKAKABE, pitShori);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 地中梁横筋のgetZaiCd
        /// </summary>	
        private string getChikakabeYokokinZaiCd(int iShori)
        {
            string sResult = "";

            // Cases 1, 2, 7 and 8 use the outer center first bar; 3 and 9 the outer center second
            // bar; 4 and 5 the outer end first bar; 6 the outer end second bar. Cases 10–18 repeat
            // the pattern for the inner side. The CL value is returned without IsNullSpace, and
            // unmatched values return "".
            switch (iShori)
            {
                case 1:
                case 2:
                case 7:
                case 8:
                    sResult = CL.SOTO_CHUO_YOKOKIN_ZAI_CD_1;
                    break;
                case 3:
                case 9:
                    sResult = CL.SOTO_CHUO_YOKOKIN_ZAI_CD_2;
                    break;
                case 4:
                case 5:
                    sResult = CL.SOTO_TAN_YOKOKIN_ZAI_CD_1;
                    break;
                case 6:
                    sResult = CL.SOTO_TAN_YOKOKIN_ZAI_CD_2;
                    break;
                case 10:
                case 11:
                case 16:
                case 17:
                    sResult = CL.UCHI_CHUO_YOKOKIN_ZAI_CD_1;
                    break;
                case 12:
                case 18:
                    sResult = CL.UCHI_CHUO_YOKOKIN_ZAI_CD_2;
                    break;
                case 13:
                case 14:
                    sResult = CL.UCHI_TAN_YOKOKIN_ZAI_CD_1;
                    break;
                case 15:
                    sResult = CL.UCHI_TAN_YOKOKIN_ZAI_CD_2;
                    break;
            }

            return sResult;
        }

        /// <summary>
        /// 地中梁横筋の摘要径を算出する
        /// </summary>
        /// <param name="iShori">処理区分（該当の建材）</param>	
        private int getChikakabeYokokinTekinKei(int iShori)
        {
            int? iKei = 0;

            // This table must stay in step with getChikakabeYokokinZaiCd, so that each 処理区分 pairs
            // a material with its own diameter.
            switch (iShori)
            {
                case 1:
                case 2:
                case 7:
                case 8:
                    iKei = CL.SOTO_CHUO_YOKOKIN_KEI_1;
                    break;
                case 3:
                case 9:
                    iKei = CL.SOTO_CHUO_YOKOKIN_KEI_2;
                    break;
                case 4:
                case 5:
                    iKei = CL.SOTO_TAN_YOKOKIN_KEI_1;
                    break;
                case 6:
                    iKei = CL.SOTO_TAN_YOKOKIN_KEI_2;
                    break;
                case 10:
                case 11:
                case 16:
                case 17:
                    iKei = CL.UCHI_CHUO_YOKOKIN_KEI_1;
                    break;
                case 12:
                case 18:
                    iKei = CL.UCHI_CHUO_YOKOKIN_KEI_2;
                    break;
                case 13:
                case 14:
                    iKei = CL.UCHI_TAN_YOKOKIN_KEI_1;
                    break;
                case 15:
                    iKei = CL.UCHI_TAN_YOKOKIN_KEI_2;
                    break;
            }
            // A null CL diameter and an unmatched 処理区分 both yield 0, which makes
            // setChikakabeYokokinSb skip the record.
            return iKei ?? 0;
        }

        /// <summary>
        /// 地中梁横筋の本数を算出する
        /// </summary>
        /// <param name="iShori">処理区分（該当の建材）</param>
        /// <param name="iErr">  エラー区分</param>
        private int getChikakabeYokokinTekinHon(int iShori, out int iErr)
        {
            int iResult = 0;
            decimal dCal = 0;
            int iCal;

            // Cases 1–3 and 10–12 use the overall wall height. The others use the outer/inner,
            // end/center heights from sCal.tKabedaka.
            switch (iShori)
            {
                case 1:
                case 2:
                case 3:
                case 10:
                case 11:
                case 12:
                    dCal = sCal.kabedaka;
                    break;
                case 4:
                case 5:
                case 6:
                    dCal = sCal.tKabedaka.sotoTanbu;
                    break;
                case 7:
                case 8:
                case 9:
                    dCal = sCal.tKabedaka.sotoChuo;
                    break;
                case 13:
                case 14:
                case 15:
                    dCal = sCal.tKabedaka.uchiTanbu;
                    break;
                case 16:
                case 17:
                case 18:
                    dCal = sCal.tKabedaka.uchiChuo;
                    break;
            }

            // 壁開口割増区分が1：割増の場合
            if (kabeKijun.WARI_HANI_TYPE == 1)
            {
                // The 0.05 reduction applies to every case except the end-height cases 4–6 and
                // 13–15. Example: a height of 1.20 becomes 1.15 before the count is taken.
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
                        // 割増ピッチ巾を考慮
                        dCal = dCal - (decimal)0.05;
                        break;
                }
            }

            // 本数算出
            // 本数算出方法が1：上下バラ数の場合
            iCal = (kabeKijun.HON_CALC_TYPE == 1) ? 0 : 1;
            // iCal (0 when HON_CALC_TYPE is 1, otherwise 1) is added only in cases 1, 2, 4, 5, 10,
            // 11, 13 and 14. Even-numbered second-bar cases use twice the pitch. Each pitch must
            // be non-null, because .Value throws InvalidOperationException on null.
            switch (iShori)
            {
                case 1:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value, out iErr) + iCal;
                    break;
                case 2:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr) + iCal;
                    break;
                case 3:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                case 4:
                    // End cases double the count after adding iCal. Example: a count of 5 with
                    // iCal 1 gives (5 + 1) × 2 = 12, while case 6 gives 5 × 2 = 10.
                    iResult = (CalChkTekinHonsu(dCal, CL.SOTO_TAN_YOKOKIN_PITCH_METER.Value, out iErr) + iCal) * 2;
                    break;
                case 5:
                    iResult = (CalChkTekinHonsu(dCal, CL.SOTO_TAN_YOKOKIN_PITCH_METER.Value * 2, out iErr) + iCal) * 2;
                    break;
                case 6:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_TAN_YOKOKIN_PITCH_METER.Value * 2, out iErr) * 2;
                    break;
                case 7:
                    // Center cases 7 and 9 take one bar off. Example: a count of 5 gives 4, while
                    // case 8 keeps 5.
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value, out iErr) - 1;
                    break;
                case 8:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                case 9:
                    iResult = CalChkTekinHonsu(dCal, CL.SOTO_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr) - 1;
                    break;
                case 10:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value, out iErr) + iCal;
                    break;
                case 11:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr) + iCal;
                    break;
                case 12:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                case 13:
                    iResult = (CalChkTekinHonsu(dCal, CL.UCHI_TAN_YOKOKIN_PITCH_METER.Value, out iErr) + iCal) * 2;
                    break;
                case 14:
                    iResult = (CalChkTekinHonsu(dCal, CL.UCHI_TAN_YOKOKIN_PITCH_METER.Value * 2, out iErr) + iCal) * 2;
                    break;
                case 15:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_TAN_YOKOKIN_PITCH_METER.Value * 2, out iErr) * 2;
                    break;
                case 16:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value, out iErr) - 1;
                    break;
                case 17:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr);
                    break;
                case 18:
                    iResult = CalChkTekinHonsu(dCal, CL.UCHI_CHUO_YOKOKIN_PITCH_METER.Value * 2, out iErr) - 1;
                    break;
                default:
                    // An unknown 処理区分 sets iErr to 1 and returns 0. In every other case iErr comes
                    // from CalChkTekinHonsu.
                    iErr = 1;
                    break;
            }

            return iResult;
        }

        /// <summary>
        /// 地中梁用上中端部横筋の定長を取得する
        /// </summary>
        /// <param name="sTnbkbn">端部区分</param>
        /// <param name="sAnckbn">下端部区分</param>
        /// <param name="result"> 計算結果</param>
        /// <returns>定長</returns>
        private decimal getJogetanbukinTeiLen(string sTnbkbn, string sAnckbn, UdtKeisan result)
        {
            decimal dResult = 0;

            // 端部区分 "1" zeroes the left length and anchors the right; "2" does the reverse. The
            // chosen length is written into result and also returned as the 定長.
            if (sTnbkbn == "1") // 左側
            {
                result.HIDARI_TEI_LEN = 0;

                // Anchor kinds "1" and "3" use the lower join size on the right. This matches
                // setChikakabeTeichakuLen, where those kinds tie the lower end to the join. "0"
                // and "2" use the kind-2 anchorage length.
                switch (sAnckbn)
                {
                    case "0":
                    case "2":
                        result.MIGI_TEI_LEN = getKabeTeichakuTsugiteNagasa(2, CL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                        dResult = (decimal)result.MIGI_TEI_LEN;
                        break;
                    case "1":
                    case "3":
                        result.MIGI_TEI_LEN = sCal.joinSunpoShita;
                        dResult = (decimal)result.MIGI_TEI_LEN;
                        break;
                }
            }
            else if (sTnbkbn == "2")      // 右側
            {
                // Anchor kinds "2" and "3" use the upper join size on the left, again matching the
                // upper-side rule in setChikakabeTeichakuLen. "0" and "1" use the kind-2 anchorage
                // length.
                result.MIGI_TEI_LEN = 0;
                switch (sAnckbn)
                {
                    case "0":
                    case "1":
                        result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(2, CL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                        dResult = (decimal)result.HIDARI_TEI_LEN;
                        break;
                    case "2":
                    case "3":
                        result.HIDARI_TEI_LEN = sCal.joinSunpoUe;
                        dResult = (decimal)result.HIDARI_TEI_LEN;
                        break;
                }
            }
            // Any other 端部区分 or anchor kind returns 0. For an unmatched anchor kind, only the
            // zeroed side has been written into result.
            return dResult;
        }

        /// <summary>
        /// 下中端部用横筋を設定する
        /// </summary>
        /// <param name="iShori">処理区分（該当の建材）</param>
        /// <param name="sTnbkbn">端部区分</param>
        /// <param name="sZai">  材料コード</param>
        /// <param name="iKei">  摘要径</param>
        /// <param name="dPit">  ピッチ</param>
        /// <param name="dTLen"> 摘要長さ</param>
        /// <param name="sAnckbn">下端部区分</param>
        /// <param name="dWari">  壁開口割増</param>		
        private void setChikakabeJogetanbukinSb(int iShori, string sTnbkbn, string sZai, int iKei, decimal dPit, decimal dTLen, string sAnckbn, decimal dWari)
        {
            // Unlike the horizontal-bar record, this one is built without a diameter or error
            // check, so it is stored even when iKei is 0.
            UdtKeisan result = getKabeKeisanRrecord();

            // 部材種別
            result.BUZAI_CD = (int)BUZAI.KABE;
            // 摘要名称
            result.TEKIN_NM = GetTekinNm((int)BZCD.K_CHIKAKABE, (int)KOB_OTH_TEK.CAB_TANBUKIN);
            // 摘要種別
            result.TEKIN_TYPE = (int)TEKINTYPE.KUMITATE;
            // 材料コード
            result.ZAI_CD = sZai;
            // 摘要径
            result.TEKIN_KEI = iKei;
            // 摘要長さ
            result.TEKIN_LEN = dTLen;
            // 定長
            result.TEI_LEN = getJogetanbukinTeiLen(sTnbkbn, sAnckbn, result);
            // 当量兼差
            switch (sTnbkbn)
            {
                // 端部区分 "1" always counts one joint, and "2" computes it from the record. Any other
                // value leaves TGT_KASHO as getKabeKeisanRrecord set it.
                case "1":
                    result.TGT_KASHO = 1;
                    break;
                case "2":
                    result.TGT_KASHO = CalTsugiteKashoResult(result);
                    break;
            }

            // 当量兼差長
            if (result.TGT_KASHO > 0)
            {
                // The joint length uses anchorage kind SOTANE1, the same as for horizontal bars,
                // and only when the joint count is positive.
                result.TGT_LEN = getKabeTeichakuTsugiteNagasa((int)ANCKBN.SOTANE1, CL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
            }
            else
            {
                result.TGT_LEN = 0;
            }
            // 摘要総長さ
            result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
            // 摘要定尺換算長さ
            result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);
            // 本数
            result.TEKIN_HON = getChikakabeJogetanbukinTekinHon(iShori, dWari, dPit);
            // 箇所
            result.TEKIN_KASHO = 1;
            // 倍率
            result.TEKIN_BAISU = M.KASHO;
            // 摘要数量
            result.TEKIN_SURYO = SetCalcTekinSuryo(result);
            // 摘要重量
            result.TEKIN_JURYO = 0;
            // 曲加工区分
            result.PC_KBN_CD = "0";
            // 曲加工区分(S）
            result.PC_KBN_CD_SUB = "0";

            // After storing, no relay-joint or 加数筋 step runs for this record, and none of the
            // shared relay-joint fields are set.
            SetKeisanRecord(result);
        }
    }
}
