/*
 * Computes wall vertical-bar (縦筋) material records. An integer case code from 1 to 15 selects the
 * pitch, material code, diameter, name, location count and TEI lengths, and setKabeTatekinData
 * assembles these into one or two UdtKeisan records saved through SetKeisanRecord. After saving
 * the main record it copies diameter, bar count, location count and multiplier into instance
 * fields. setRelayjointData, setGasatsuData and setKabeYosetsuData read those fields to build
 * joint, gas-pressure-weld and YOSETSU records, so their counts only reflect a bar after
 * setKabeTatekinData has run. The RC/PC helpers write the shared sPCkbn and sPCkbnSb fields, which
 * are then copied onto a record.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    //===============================================================================
    // <summary>
    /// 壁自動計算／壁タテ筋の手動計算
    /// </summary>
    //===============================================================================
    public partial class N010_KabeKeisan : N000_KeisanKyotsu
    {

        /// <summary>
        /// Returns the bar count for case iShori by passing sCal.waritsukeKabehaba and a pitch to
        /// CalChkTekinHonsu, which also sets iErr. Cases 1 to 12 come in groups of three: the first
        /// uses the pitch and adds sCal.tatekinHonsuKeisu, the second doubles the pitch and adds
        /// it, and the third doubles the pitch without adding it. Cases 7 to 9 use the UCHI pitch
        /// and the rest use the SOTO pitch. Cases 13 to 15 never double the pitch.
        /// </summary>
        private int getCalKabeTatekinTekinHon(int iShori, out int iErr)
        {
            int iTekinHon = 0;

            switch (iShori)
            {
                case 1: //ア
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 2: //ト
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 3: //ツ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;

                case 4: //イ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 5: //ヌ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 6: //ム
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;

                case 7: //ウ|カ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.UCHI_TATEKIN_PITCH_METER.Value, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 8: //ネ|ラ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.UCHI_TATEKIN_PITCH_METER.Value * 2, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 9: //ナ|ヲ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.UCHI_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;

                case 10: //イ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 11: //ヲ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 12: //ワ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value * 2, out iErr);
                    break;

                case 13: //ツ
                    // Here the computed count is doubled before tatekinHonsuKeisu is added: a
                    // count of 8 with tatekinHonsuKeisu 1 gives 8 × 2 + 1 = 17.
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr) * 2 + sCal.tatekinHonsuKeisu;
                    break;
                case 14: //ヌ
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr) + sCal.tatekinHonsuKeisu;
                    break;
                case 15: //ム
                    iTekinHon = CalChkTekinHonsu(sCal.waritsukeKabehaba, KL.SOTO_TATEKIN_PITCH_METER.Value, out iErr);
                    break;
                // Any code outside 1 to 15 returns 0 with iErr set to 1, and setKabeTatekinData
                // then writes no record at all.
                default:
                    iErr = 1;
                    break;
            }
            return iTekinHon;
        }

        /// <summary>
        /// 繋手ジョイント材料情報設定
        /// </summary>
        private void setRelayjointData()
        {
            // Builds one joint-material record from M, the four iRelayjoint fields,
            // UCHI_SUNPO_METER_ROUND20 and sCal.kabedaka, then saves it.
            UdtRelayJoint relayjoint = GetNewRelayjointRecord();
            relayjoint.PROOF_SEQ = M.SEQ;
            relayjoint.KUTAI_KBN_CD = M.KUTAI_KBN_CD;
            // SHUKEI_BUI_CD comes from KL when KL is not null, otherwise from CL.
            relayjoint.BUI_CD = KL != null ? KL.SHUKEI_BUI_CD : CL.SHUKEI_BUI_CD;
            relayjoint.KAI_SEQ = M.SHUKEI_KAI_SEQ;
            relayjoint.KIGO = M.KIGO;
            relayjoint.TORI_NM = M.TORI_NM;
            relayjoint.TATE_SHUKIN_KEI = iRelayjointTatekinKei;
            relayjoint.TATE_SHUKIN_HON = iRelayjointTatekinHon;
            relayjoint.YOKO_SHUKIN_KEI = iRelayjointYokokinKei;
            relayjoint.YOKO_SHUKIN_HON = iRelayjointYokokinHon;
            relayjoint.KABE_HABA = UCHI_SUNPO_METER_ROUND20;
            relayjoint.KABE_DAKA = sCal.kabedaka;
            relayjoint.JOIN_BUI_UE = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_UE);
            relayjoint.JOIN_BUI_SHITA = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_SHITA);
            relayjoint.JOIN_BUI_HIDARI = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_HIDARI);
            relayjoint.JOIN_BUI_MIGI = convertBuiMojiRelayJoint(M.JOIN_BUI_MOJI_MIGI);
            // The upper joint count copies TATE_SHUKIN_HON only when the converted upper join code
            // is FG, FB, G or B; any other code, null included, falls to default and gives 0.
            switch (relayjoint.JOIN_BUI_UE)
            {
                case "FG":
                case "FB":
                case "G":
                case "B":
                    relayjoint.RELAY_JOINT_UE = relayjoint.TATE_SHUKIN_HON;
                    break;
                default:
                    relayjoint.RELAY_JOINT_UE = 0;
                    break;
            }
            // Left and right joint counts copy YOKO_SHUKIN_HON only for join code C. When called
            // from setKabeTatekinData that value has just been set to 0, so both come out as 0
            // there.
            switch (relayjoint.JOIN_BUI_HIDARI)
            {
                case "C":
                    relayjoint.RELAY_JOINT_HIDARI = relayjoint.YOKO_SHUKIN_HON;
                    break;
                default:
                    relayjoint.RELAY_JOINT_HIDARI = 0;
                    break;
            }
            switch (relayjoint.JOIN_BUI_MIGI)
            {
                case "C":
                    relayjoint.RELAY_JOINT_MIGI = relayjoint.YOKO_SHUKIN_HON;
                    break;
                default:
                    relayjoint.RELAY_JOINT_MIGI = 0;
                    break;
            }
            relayjoint.ID = M.ID;

            // 繋手ジョイント材料情報を保存
            SetKeisanRelayjointRecord(relayjoint);
        }

        /// <summary>
        /// ガス圧接記録
        /// </summary>
        private void setGasatsuData()
        {
            // Nothing is recorded unless bGasflg is set.
            if (!bGasflg)
            {
                return;
            }
            // The record reuses the diameter, bar count, location count and multiplier that
            // setKabeTatekinData stored in fields just before calling this method.
            UdtKeisan result = getKabeKeisanRrecord();

            result.BUZAI_CD = 4;
            result.GASATSU_KEI_SHO = iTekinKei;
            // Both the small and the large diameter fields get the same value.
            result.GASATSU_KEI_DAI = iTekinKei;

            // dGasTgtkasho is cast to int, dropping any fractional part.
            result.GASATSU_HON_1 = (int)dGasTgtkasho;
            result.GASATSU_HON_2 = iTekinHon;

            result.GASATSU_KASHO = iTekinKasho;
            result.GASATSU_BAISU = iTekinBaisu;

            // The quantity is the product of the four factors, e.g. 3 × 10 × 2 × 1 = 60. A zero in
            // any factor gives 0, and the record is then not saved.
            result.GASATSU_SURYO = result.GASATSU_HON_1 * result.GASATSU_HON_2 * result.GASATSU_KASHO * result.GASATSU_BAISU;

            if (result.GASATSU_SURYO == 0)
            {
                return;
            }
            
            // 保存処理
            SetKeisanRecord(result);
        }

        /// <summary>
        /// (壁)縦筋材料コード取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private string getKabeTatekinZaiCd(int iShori)
        {
            string sZaiCd = "";

            // Cases 3, 6, 12 and 15 use SOTO_TATEKIN_ZAI_CD_2, case 9 uses UCHI_TATEKIN_ZAI_CD_2,
            // cases 7 and 8 use UCHI_TATEKIN_ZAI_CD_1, and the other valid cases use
            // SOTO_TATEKIN_ZAI_CD_1. An unknown code returns an empty string.
            switch (iShori)
            {
                case 1:
                case 2:
                case 4:
                case 5:
                case 10:
                case 11:
                case 13:
                case 14:
                    sZaiCd = KL.SOTO_TATEKIN_ZAI_CD_1;
                    break;
                case 3:
                case 6:
                case 12:
                case 15:
                    sZaiCd = KL.SOTO_TATEKIN_ZAI_CD_2;
                    break;
                case 7:
                case 8:
                    sZaiCd = KL.UCHI_TATEKIN_ZAI_CD_1;
                    break;
                case 9:
                    sZaiCd = KL.UCHI_TATEKIN_ZAI_CD_2;
                    break;
            }
            return sZaiCd;
        }

        /// <summary>
        /// (壁)縦筋鉄筋名称取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private string getKabeTatekinTekinName(int iShori)
        {
            int iNameNo = 0;

            // Name number 1 covers cases 1 to 3 and 10 to 15, 2 covers 4 to 6, and 3 covers 7 to
            // 9. That number is looked up with GetTekinNm under category 10; a code outside 1 to
            // 15 leaves it at 0 and returns an empty name.
            switch (iShori)
            {
                case 1:
                case 2:
                case 3:
                    iNameNo = 1;
                    break;
                case 4:
                case 5:
                case 6:
                    iNameNo = 2;
                    break;
                case 7:
                case 8:
                case 9:
                    iNameNo = 3;
                    break;
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    iNameNo = 1;
                    break;
            }
            if (iNameNo != 0)
            {
                return GetTekinNm(10, iNameNo);
            }
            return "";
        }

        /// <summary>
        /// (壁)縦筋鉄筋径取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getKabeTatekinTekinKei(int iShori)
        {
            int? iTekinKei = 0;

            // The case grouping matches getKabeTatekinZaiCd exactly, so the material code and
            // diameter always come from the same numbered KL slot.
            switch (iShori)
            {
                case 1:
                case 2:
                case 4:
                case 5:
                case 10:
                case 11:
                case 13:
                case 14:
                    iTekinKei = KL.SOTO_TATEKIN_KEI_1;
                    break;
                case 3:
                case 6:
                case 12:
                case 15:
                    iTekinKei = KL.SOTO_TATEKIN_KEI_2;
                    break;
                case 7:
                case 8:
                    iTekinKei = KL.UCHI_TATEKIN_KEI_1;
                    break;
                case 9:
                    iTekinKei = KL.UCHI_TATEKIN_KEI_2;
                    break;
            }
            // A null KL diameter and an unknown case code both end as 0, which makes
            // setKabeTatekinData skip the bar.
            return iTekinKei ?? 0;
        }

        /// <summary>
        /// (壁)縦筋箇所数取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getKabeTatekinTekinKasho(int iShori)
        {
            int iTekinKasho = 0;

            // Cases 1 to 3 give 2, cases 4 to 15 give 1, and anything else gives 0; the mapping is
            // the same as getCalKabeTatekinTekinKasho.
            switch (iShori)
            {
                case 1:
                case 2:
                case 3:
                    iTekinKasho = 2;
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    iTekinKasho = 1;
                    break;
            }
            return iTekinKasho;
        }

        /// <summary>
        /// 地中繋げ縦筋長さ情報取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getKabeTatekinTeiLen1(int iShori, UdtKeisan result)
        {
            decimal TEI_LEN;

            // Besides returning the total, this writes onto result: ue1 or ue2 goes to
            // HIDARI_TEI_LEN and shita1 or shita2 to MIGI_TEI_LEN, taken from tSotoChuoTatekinTei
            // or tUchiChuoTatekinTei with the same grouping as the diameter. For an unknown case
            // both fields keep their prior values.
            switch (iShori)
            {
                case 1: //ア
                case 2: //イ
                case 4: //イ
                case 5: //ヌ
                case 10: //イ
                case 11: //ヲ
                case 13: //ツ
                case 14: //ヌ
                    result.HIDARI_TEI_LEN = sCal.tSotoChuoTatekinTei.ue1;
                    result.MIGI_TEI_LEN = sCal.tSotoChuoTatekinTei.shita1;
                    break;
                case 3: //ツ
                case 6: //ヌ
                case 12: //ワ
                case 15: //ツ
                    result.HIDARI_TEI_LEN = sCal.tSotoChuoTatekinTei.ue2;
                    result.MIGI_TEI_LEN = sCal.tSotoChuoTatekinTei.shita2;
                    break;
                case 7: //ウ
                case 8: //ネ
                    result.HIDARI_TEI_LEN = sCal.tUchiChuoTatekinTei.ue1;
                    result.MIGI_TEI_LEN = sCal.tUchiChuoTatekinTei.shita1;
                    break;
                case 9: //ナ
                    result.HIDARI_TEI_LEN = sCal.tUchiChuoTatekinTei.ue2;
                    result.MIGI_TEI_LEN = sCal.tUchiChuoTatekinTei.shita2;
                    break;
            }
            // If either side is null the lifted sum is null and 0 is returned; otherwise e.g. 400
            // and 300 give 700.
            TEI_LEN = (result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN) ?? 0;

            return TEI_LEN;
        }

        /// <summary>
        /// 地中継ぎ縦筋長さ情報取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getKabeTatekinTeiLen2(int iShori, UdtKeisan result)
        {
            decimal TEI_LEN;
            // Type 3 is passed when IsNullSpace returns an empty string for KL.TAIKB_KBN and type
            // 4 otherwise; getCalTatekinTgtLen makes the same choice.
            int iTaikb = CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "" ? 3 : 4;
            // This lookup reads result.ZAI_CD and result.TEKIN_KEI, so both must already be set on
            // result, as setKabeTatekinData does before calling.
            result.HIDARI_TEI_LEN = getKabeTeichakuTsugiteNagasa(iTaikb, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);

            // The right length is the matching SashikinShita1 or SashikinShita2 value, SOTO or
            // UCHI, grouped as in getKabeTatekinTeiLen1. An unknown case leaves MIGI_TEI_LEN as it
            // was.
            switch (iShori)
            {
                case 1: //ア
                case 2: //イ
                case 4: //イ
                case 5: //ヌ
                case 10: //イ
                case 11: //ヲ
                case 13: //ツ
                case 14: //ヌ
                    result.MIGI_TEI_LEN = sCal.sotoChuoSashikinShita1;
                    break;
                case 3: //ツ
                case 6: //ヌ
                case 12: //ワ
                case 15: //ツ
                    result.MIGI_TEI_LEN = sCal.sotoChuoSashikinShita2;
                    break;
                case 7: //ウ
                case 8: //ネ
                    result.MIGI_TEI_LEN = sCal.uchiChuoSashikinShita1;
                    break;
                case 9: //ナ
                    result.MIGI_TEI_LEN = sCal.uchiChuoSashikinShita2;
                    break;
            }

            // A null on either side gives 0.
            TEI_LEN = (result.HIDARI_TEI_LEN + result.MIGI_TEI_LEN) ?? 0;
            return TEI_LEN;
        }

        /// <summary>
        /// 対象長さを計算する
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private decimal getCalTatekinTgtLen(UdtKeisan result)
        {
            decimal TGT_LEN = 0;

            // The length is looked up only when result.TGT_KASHO is positive; a null or
            // non-positive value returns 0. The lookup reads ZAI_CD, TEKIN_KEI and TGT_KASHO from
            // result, so those must be assigned first.
            if (result.TGT_KASHO > 0 && result.TGT_KASHO != null)
            {
                if (CommonUtility.IsNullSpace(KL.TAIKB_KBN) == "")
                {
                    TGT_LEN = getKabeTeichakuTsugiteNagasa(3, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
                else
                {
                    TGT_LEN = getKabeTeichakuTsugiteNagasa(4, KL.CON_KYODO_CD, result.ZAI_CD, result.TEKIN_KEI);
                }
            }

            return TGT_LEN;
        }

        /// <summary>
        /// （壁）地中継ぎ摘要有無チェック
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getCalKabeTatekinTekinKasho(int iShori)
        {
            var iTekinKasho = 0;

            // Any other code gives 0, though setKabeTatekinData never reaches this with such a
            // code, because the bar-count step has already set its error flag.
            switch (iShori)
            {
                case 1:  //ア
                case 2: //イ
                case 3: //ツ
                    iTekinKasho = 2;
                    break;
                case 4: //イ
                case 5: //ヌ
                case 6: //ム
                case 7: //ウ、カ
                case 8: //ネ、ラ
                case 9: //ナ、ヲ
                case 10: //イ
                case 11: //ヲ
                case 12: //ワ
                case 13: //ツ
                case 14: //ヌ
                case 15: //ム
                    iTekinKasho = 1;
                    break;
            }
            return iTekinKasho;
        }

        /// <summary>
        /// (壁)鉄筋材料－PC区分情報を格納
        /// </summary>
        /// <param name="result">更新結果</param>
        /// <param name="ePctype">タイプ：0=RC,1=PC</param>
        private void setCalTetsuPCkbnResult(UdtKeisan result, PCKBNTYPE ePctype= PCKBNTYPE.RC)
        {
            PCKBNTYPE ePctypeTmp = ePctype;
            // The requested type is overridden to PC when KABE_HALF_PC_TEKIN_PC_SHUKEI_FLG is true
            // and KL.KABE_SHUBETSU_KBN is exactly "3".
            if (keisanJoken.KABE_HALF_PC_TEKIN_PC_SHUKEI_FLG == true
                && KL != null && KL.KABE_SHUBETSU_KBN == "3")
            {
                ePctypeTmp = PCKBNTYPE.PC;
            }
            // setPCkbnParam sets sPCkbn to "0" or "1" on every path, so the check below passes
            // after this call and both codes are copied onto result.
            setPCkbnParam(ePctypeTmp);
            if (sPCkbn != "")
            {
                result.PC_KBN_CD = sPCkbn;
                result.PC_KBN_CD_SUB = sPCkbnSb;
            }
        }

        /// <summary>
        /// (壁)RC＆PC区分情報を取得
        /// </summary>
        /// <param name="iShori"></param>
        /// <returns></returns>
        private int getRCPCkbnType(int iShori)
        {
            int iRet = 0;

            // The shared codes are reset, then set from KL.KABE_SHUBETSU_KBN. No KL or an
            // unrecognised value gives "0"/"0" and returns 0, and "2" gives "1"/"2" and returns 1.
            // "3" gives "0"/"1" with 0 for case 1, and "1"/"3" with 1 for any other case, so the
            // return is 1 exactly when sPCkbn is "1".
            sPCkbn = "";
            sPCkbnSb = "";
            if (KL == null)
            {
                sPCkbn = "0";
                sPCkbnSb = "0";
                iRet = 0;
            }
            else
            {
                switch (CommonUtility.IsNullSpace(KL.KABE_SHUBETSU_KBN))
                {
                    case "2":
                        sPCkbn = "1";
                        sPCkbnSb = "2";
                        iRet = 1;
                        break;
                    case "3":
                        if (iShori == 1)
                        {
                            sPCkbn = "0";
                            sPCkbnSb = "1";
                            iRet = 0;
                        }
                        else
                        {
                            sPCkbn = "1";
                            sPCkbnSb = "3";
                            iRet = 1;
                        }
                        break;
                    default:
                        sPCkbn = "0";
                        sPCkbnSb = "0";
                        iRet = 0;
                        break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// (壁)RC＆PC区分にパラメータを格納
        /// </summary>
        /// <param name="ePctype"></param>
        private void setPCkbnParam(PCKBNTYPE ePctype = PCKBNTYPE.RC)
        {
            // This is the same table as getRCPCkbnType, except that for "3" the choice between the
            // pair "0"/"1" and the pair "1"/"3" follows ePctype rather than a case code.
            sPCkbn = "";
            sPCkbnSb = "";
            if (KL == null)
            {
                sPCkbn = "0";
                sPCkbnSb = "0";
                return;
            }
            switch (CommonUtility.IsNullSpace(KL.KABE_SHUBETSU_KBN))
            {
                case "2":
                    sPCkbn = "1";
                    sPCkbnSb = "2";
                    break;
                case "3":
                    if(ePctype == PCKBNTYPE.RC)
                    {
                        sPCkbn = "0";
                        sPCkbnSb = "1";
                    }
                    else
                    {
                        sPCkbn = "1";
                        sPCkbnSb = "3";
                    }
                    break;
                default:
                    sPCkbn = "0";
                    sPCkbnSb = "0";
                    break;
            }
        }

        /// <summary>
        /// (壁)中間縦筋情報設定
        /// </summary>
        /// <param name="iShori"></param>
        private void setKabeTatekinData(int iShori)
        {
            UdtKeisan result;

            // 鉄筋Ｄ
            int iTekinKei = getKabeTatekinTekinKei(iShori);

            // The count is computed before the guard so its error flag can be checked together
            // with the diameter.
            int iTekinHon = getCalKabeTatekinTekinHon(iShori, out int error);

            // An unknown case or a zero diameter suppresses every record below, including the
            // joint and gas-weld records.
            if (iTekinKei != 0 && error == 0)
            {
                // The main record uses the full bar length sCal.tatekinlen.
                result = getKabeKeisanRrecord();

                result.BUZAI_CD = 3;
                result.TEKIN_NM = getKabeTatekinTekinName(iShori);
                result.TEKIN_TYPE = 0;
                result.ZAI_CD = getKabeTatekinZaiCd(iShori);
                result.TEKIN_KEI = iTekinKei;
                result.TEKIN_LEN = sCal.tatekinlen;

                // The order matters. getKabeTatekinTeiLen1 also fills HIDARI_TEI_LEN and
                // MIGI_TEI_LEN, TGT_KASHO must be set before getCalTatekinTgtLen reads it, and
                // TEKIN_TOTAL_LEN feeds CalTeijakuKanzanNagasa.
                result.TEI_LEN = getKabeTatekinTeiLen1(iShori, result);
                result.TGT_KASHO = getCalKabeTatekinTgtKashoResult(result);
                result.TGT_LEN = getCalTatekinTgtLen(result);
                result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
                result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);

                result.TEKIN_HON = iTekinHon;
                result.TEKIN_KASHO = getCalKabeTatekinTekinKasho(iShori);
                // The multiplier is taken from M.KASHO.
                result.TEKIN_BAISU = M.KASHO;
                result.TEKIN_SURYO = SetCalcTekinSuryo(result);
                result.TEKIN_JURYO = 0;
                setCalTetsuPCkbnResult(result);
                setKabeTatekinGenzanWork(result, iShori);

                // These fields carry the main record's figures to setRelayjointData,
                // setGasatsuData and setKabeYosetsuData, which read them instead of taking
                // parameters.
                this.iTekinKei = (int)result.TEKIN_KEI;
                this.iTekinHon = (int)result.TEKIN_HON;
                this.iTekinKasho = (int)result.TEKIN_KASHO;
                this.iTekinBaisu = (int)result.TEKIN_BAISU;
                this.iRelayjointTatekinKei = (int)result.TEKIN_KEI;
                // The joint bar total multiplies count, locations and multiplier, e.g. 12 × 2 × 3
                // = 72. The horizontal figures are zeroed so the joint record built next carries
                // vertical bars only.
                this.iRelayjointTatekinHon = (int)result.TEKIN_HON * (int)result.TEKIN_KASHO * (int)result.TEKIN_BAISU;
                this.iRelayjointYokokinKei = 0;
                this.iRelayjointYokokinHon = 0;
                    // The main record is saved first, then the joint and gas-weld records are
                    // built from the fields just set.
                    SetKeisanRecord(result);   //保存処理

                    // 繋手ジョイント材料情報設定
                    setRelayjointData();

                    // ガス圧接記録
                    setGasatsuData();

                // For TATEKIN_KBN "1" or "5" a second record is added with TEKIN_LEN 0 and TEI
                // lengths from getKabeTatekinTeiLen2. It gets no setKabeTatekinGenzanWork call and
                // does not update the shared fields.
                if (M.TATEKIN_KBN == "1" || M.TATEKIN_KBN == "5")
                {
                    result = getKabeKeisanRrecord();

                    result.BUZAI_CD = 3;
                    result.TEKIN_NM = getKabeTatekinTekinName(iShori);
                    result.TEKIN_TYPE = 0;
                    result.ZAI_CD = getKabeTatekinZaiCd(iShori);
                    result.TEKIN_KEI = iTekinKei;
                    result.TEKIN_LEN = 0;

                    result.TEI_LEN = getKabeTatekinTeiLen2(iShori, result);
                    result.TGT_KASHO = getCalKabeTatekinTgtKashoResult(result);
                    result.TGT_LEN = getCalTatekinTgtLen(result);
                    result.TEKIN_TOTAL_LEN = SetCalcTekinTotalLen(result);
                    result.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(result.TEKIN_TOTAL_LEN);

                    result.TEKIN_HON = iTekinHon;
                    result.TEKIN_KASHO = getCalKabeTatekinTekinKasho(iShori);
                    result.TEKIN_BAISU = M.KASHO;
                    result.TEKIN_SURYO = SetCalcTekinSuryo(result);
                    result.TEKIN_JURYO = 0;
                    setCalTetsuPCkbnResult(result);

                    SetKeisanRecord(result); //保存処理
                }
            }
        }

        /// <summary>
        /// (壁)縦横ユーロメッシュ材料情報設定
        /// </summary>
        /// <param name="eTyKbn"></param>
        private void setKabeYosetsuData(TATEYOKO eTyKbn)
        {
            UdtKeisan result;
            // Builds a YOSETSU record for direction T or Y from the fields stored by
            // setKabeTatekinData and M's count for that direction. Nothing is saved when that
            // count is not positive, and any other enum value does nothing.
            switch (eTyKbn)
            {
                case TATEYOKO.T:
                    if (M.YOSETSU_KASHO_TATE > 0)
                    {
                        result = getKabeKeisanRrecord();

                        result.BUZAI_CD = 5;
                        result.YOSETSU_CD = "D";
                        result.YOSETSU_KEI = iTekinKei;
                        result.YOSETSU_HON_1 = iTekinHon;
                        result.YOSETSU_HON_2 = M.YOSETSU_KASHO_TATE;
                        result.YOSETSU_KASHO = iTekinKasho;
                        result.YOSETSU_BAISU = iTekinBaisu;
                        // The quantity is bars × YOSETSU_KASHO_TATE × locations × multiplier, e.g.
                        // 12 × 4 × 1 × 2 = 96.
                        result.YOSETSU_SURYO = result.YOSETSU_HON_1 * result.YOSETSU_HON_2 * result.YOSETSU_KASHO * result.YOSETSU_BAISU;

                        SetKeisanRecord(result); //保存処理
                    }
                    break;
                case TATEYOKO.Y:
                    if (M.YOSETSU_KASHO_YOKO > 0)
                    {
                        result = getKabeKeisanRrecord();

                        result.BUZAI_CD = 5;
                        result.YOSETSU_CD = "D";
                        result.YOSETSU_KEI = iTekinKei;
                        result.YOSETSU_HON_1 = iTekinHon;
                        result.YOSETSU_HON_2 = M.YOSETSU_KASHO_YOKO;
                        result.YOSETSU_KASHO = iTekinKasho;
                        result.YOSETSU_BAISU = iTekinBaisu;
                        // This is the same product as the T case, with YOSETSU_KASHO_YOKO as the
                        // second factor.
                        result.YOSETSU_SURYO = result.YOSETSU_HON_1 * result.YOSETSU_HON_2 * result.YOSETSU_KASHO * result.YOSETSU_BAISU;

                        SetKeisanRecord(result); //保存処理
                    }
                    break;
            }
        }
    }
}
