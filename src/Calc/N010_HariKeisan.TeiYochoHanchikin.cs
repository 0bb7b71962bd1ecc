/*
 * Builds beam bar data: the extra anchorage length of main bars, looked up from the beam part and
 * bar layer, and the records for 伴鉄 bars on each side of a beam. The two 余長 lookups turn the part
 * letter in sCal.sHariBuiCdToBuiMoji and the layer eDanKbn into an eTEI_TGT key. That key goes
 * with material and diameter to getHariTeichakuTsugiteNagasa. The 伴鉄 entry methods test the side
 * codes H.HIDARI_KBN and H.MIGI_KBN and call a builder once per matching side. Each builder fills
 * a UdtKeisan from getHariKeisanRrecord using L, H, T and sCal2, and passes it to
 * setCalTetsuDataKyotsu.
 */
using System.Web;
using System.Data.SqlClient;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.Define;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 梁計算
    /// </summary>
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 鉄筋情報：主筋定着余長Ａ
        /// </summary>
        private decimal getCalTetsuShukinTeiYochoA(eDAN_KBN eDanKbn, string sZai, int iKei)
        {
            // Stays 0 unless a key is chosen. A part letter other than G, B, FG or FB gives 0, as
            // does a layer not listed. A sTekinKbn other than "1" or "0" also gives 0, and in
            // these cases no lookup is made.
            decimal dTeiLen = 0;

            // 位置情報_梁部位
            switch (sCal.sHariBuiCdToBuiMoji)
            {
                // Within each part, upper layer 1 has its own key, while upper layers 2 and 3
                // share the 2DAN key; lower layers follow the same pattern. sTekinKbn "1" picks
                // the _DB key and "0" picks the _RB key. Example: part "G", 下3段, sTekinKbn "0"
                // goes through the 下2段 fall-through to G_SHITA_2DAN_YOT_RB.
                case "G":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        // 上3段 falls through to 上2段, so a third upper layer gets the same length as
                        // the second; there is no separate third-layer key.
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHITA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHITA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHITA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHITA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                    }
                    break;

                // Same layer and sTekinKbn layout as "G", using the B_ keys.
                case "B":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHITA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHITA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHITA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHITA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                    }
                    break;

                // Same layout, using the FG_ keys.
                case "FG":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHITA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHITA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHITA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHITA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                    }
                    break;

                // Same layout, using the FB_ keys.
                case "FB":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下1段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHITA_1DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHITA_1DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            if (sCal2.sTekinKbn == "1") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHITA_2DAN_YOT_DB, sZai, iKei);      // RV非溶接（ストレートジョイント）
                            else if (sCal2.sTekinKbn == "0") dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHITA_2DAN_YOT_RB, sZai, iKei); // RV非溶接（デッドレングスカット）
                            break;
                    }
                    break;

                // Any other part letter leaves dTeiLen at 0.
                default:
                    break;
            }
            // Callers get 0 both for an unmatched combination and for a lookup that itself returns
            // 0, so the two cannot be told apart here.
            return dTeiLen;
        }

        /// <summary>
        /// 鉄筋情報：主筋定着余長Ｂ
        /// </summary>
        private decimal getCalTetsuShukinTeiYochoB(eDAN_KBN eDanKbn, string sZai, int iKei)
        {
            // Unlike 余長Ａ, this lookup ignores sTekinKbn and layer depth. Only upper versus lower
            // matters, and all three layers on a side share one CENTER key. Example: part "FB",
            // 上2段 gives FB_UWA_CENTER_YOT.
            decimal dTeiLen = 0;

            // 位置情報_梁部位
            switch (sCal.sHariBuiCdToBuiMoji)
            {
                // Upper layers map to G_UWA_CENTER_YOT and lower layers to G_SHITA_CENTER_YOT.
                case "G":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_UWA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.G_SHITA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                    }
                    break;

                case "FG":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_UWA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FG_SHITA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                    }
                    break;

                case "B":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_UWA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.B_SHITA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                    }
                    break;

                case "FB":
                    switch (eDanKbn)
                    {
                        case eDAN_KBN.上1段:
                        case eDAN_KBN.上2段:
                        case eDAN_KBN.上3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_UWA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                        case eDAN_KBN.下1段:
                        case eDAN_KBN.下2段:
                        case eDAN_KBN.下3段:
                            dTeiLen = getHariTeichakuTsugiteNagasa(eTEI_TGT.FB_SHITA_CENTER_YOT, sZai, iKei); // RV非溶接（ストレートジョイント）
                            break;
                    }
                    break;

                // Unmatched part letters return 0, as in 余長Ａ.
                default:
                    break;
            }

            return dTeiLen;
        }

        /// <summary>
        /// 伴鉄明細書
        /// </summary>
        private void setCalTetsuHanchikinData()
        {

            // 左側区分が"B"だったら計算する（左）
            if (H.HIDARI_KBN == "B")
            {
                // The two sides are tested independently. If both codes are "B", two records are
                // built, one for each side; if neither is, nothing is written.
                setCalTetsuHanchikinDataSb(eLR.左);
            }

            // 右側区分が"B"だったら計算する（右）
            if (H.MIGI_KBN == "B")
            {
                // The right side uses the same builder, with the side passed so that length and
                // count come from the right-hand values.
                setCalTetsuHanchikinDataSb(eLR.右);
            }
        }

        /// <summary>
        /// 伴鉄明細書
        /// </summary>
        private void setCalTetsuHanchikinDataSb(eLR eLRKbn)
        {
            // The record is built only when the first main-bar diameter is positive.
            UdtKeisan Rec;

            // L.SHUKIN_1_KEI is turned into text, and empty text becomes "0" so that no record is
            // built. Text that is not an integer makes int.Parse throw, and a diameter of 0 or
            // less skips the record.
            if ((int.Parse(!string.IsNullOrEmpty(L.SHUKIN_1_KEI.ToString()) ? L.SHUKIN_1_KEI.ToString() : "0")) > 0)
            {
                // Starts from the common beam record; the fields below overwrite the bar-specific
                // values.
                Rec = getHariKeisanRrecord();

                // Material and diameter come from the first main bar, so the 伴鉄 bar matches it.
                Rec.BUZAI_CD = 3;                                   // 部材コード
                Rec.TEKIN_NM = getTekinName(19);                    // 適用名称
                Rec.ZAI_CD = L.SHUKIN_1_ZAI_CD;                     // 材質コード
                Rec.TEKIN_KEI = L.SHUKIN_1_KEI;                     // 呼び径
                // Length and count depend on the side passed in; the anchorage length does not.
                Rec.TEKIN_LEN = getCalHanchikinTekinLen(eLRKbn);    // 適用長さ
                // Left anchorage comes from material and diameter, and right copies it, so the
                // total is twice the left. Example: left 400 makes TEI_LEN 800.
                Rec.HIDARI_TEI_LEN = getCalHanchikinTeiL(Rec.ZAI_CD, Rec.TEKIN_KEI);   // 定着長さ（左）
                Rec.MIGI_TEI_LEN = Rec.HIDARI_TEI_LEN;              // 定着長さ（右）
                Rec.TEI_LEN = Rec.HIDARI_TEI_LEN + Rec.MIGI_TEI_LEN;   // 合計定着長さ
                // The count is taken per side, so a beam with both sides "B" can get different
                // counts for each record.
                Rec.TEKIN_HON = getCalHanchiTekinHon(eLRKbn);       // 適用本数
                // Target place count and target length are set to 0 for these records.
                Rec.TGT_KASHO = 0;                                  // 対象ヶ所数
                // The multiplier comes from T.TORI_BAISU and the place count from H.HARI_SU.
                Rec.TEKIN_BAISU = T.TORI_BAISU;                     // 適用倍数
                Rec.TGT_LEN = 0;                                    // 対象長さ
                Rec.TEKIN_KASHO = H.HARI_SU;                        // 適用ヶ所数

                // Called just before the PC codes are read from sCal2; keep this order when moving
                // lines.
                setPCKbn_PC();  // 異形筋／プレキャスト区分設定

                // The PC codes are copied after setPCKbn_PC has run.
                Rec.PC_KBN_CD = sCal2.sPc;
                Rec.PC_KBN_CD_SUB = sCal2.sPcsb;

                // 鉄筋データの設定
                setCalTetsuDataKyotsu(Rec);

            }

        }


        /// <summary>
        /// 伴鉄明細書
        /// </summary>
        private void setCalTetsuHakoHanchikinData()
        {

            // 伴鉄計算方法
            string sHanchiKeisanType = L.HANCHI_KEIJO_KBN;

            // 伴鉄計算方法が未入力だったら
            if (CommonUtility.IsNullSpace(sHanchiKeisanType) == "1")
            {
                // 左側区分が"C"だったら計算する
                if (H.HIDARI_KBN == "C")
                {
                    // This block runs only when IsNullSpace returns "1" for HANCHI_KEIJO_KBN;
                    // otherwise no box-type record is built. A side code of "C" builds a record
                    // for that side.
                    setCalTetsuHakoHanchikinDataSb(eLR.左);
                }

                // 右側区分が"C"だったら計算する
                if (H.MIGI_KBN == "C")
                {
                    // The right side is tested independently of the left, so both sides can
                    // produce records.
                    setCalTetsuHakoHanchikinDataSb(eLR.右);
                }

                // 箱形伴鉄長さ幅が０を越えていたら
                if ((L.HANCHI_HABA_METER ?? 0) > 0)
                {
                    // 左側区分
                    switch (H.HIDARI_KBN)
                    {
                        // Reached only when HANCHI_HABA_METER is above 0, with null treated as 0.
                        // For "D" or "E", KBARI_HANCHI_LEN_CALC_TYPE decides the record: 1 builds
                        // a 左右端部 record, 2 builds a left record, and null or any other value
                        // builds none.
                        case "D":
                        case "E":
                            switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE ?? 0)
                            {
                                case 1:
                                    setCalTetsuHakoHanchikinDataSb(eLR.左右端部);
                                    break;
                                case 2:
                                    setCalTetsuHakoHanchikinDataSb(eLR.左);
                                    break;
                            }
                            break;
                    }

                    // 右側区分
                    switch (H.MIGI_KBN)
                    {
                        // Mirrors the left-side switch. With both sides "D" and type 1, the two
                        // switches each build a 左右端部 record, giving two records. Example: left
                        // "C", right "E" and type 2 give a left record from the "C" check and a
                        // right record here.
                        case "D":
                        case "E":
                            switch (keisanJoken.KBARI_HANCHI_LEN_CALC_TYPE ?? 0)
                            {
                                case 1:
                                    setCalTetsuHakoHanchikinDataSb(eLR.左右端部);
                                    break;
                                case 2:
                                    setCalTetsuHakoHanchikinDataSb(eLR.右);
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 伴鉄明細書
        /// </summary>
        private void setCalTetsuHakoHanchikinDataSb(eLR eLRKbn)
        {
            // 適用径の取得
            int iTekinKei = getCalHakohanchiKei();
            // 材質コードの取得
            string sZaicd = getCalHakoHanchiZaicd(sCal2.sConKyodoCd, iTekinKei);
            // 適用本数
            int iTekinHon = getCalHakohanchiTekinHon();

            // Diameter, material and count are looked up first. A record is written only when the
            // diameter and count are non-zero and the material code is not the empty string.
            if (iTekinKei != 0 && iTekinHon != 0 && sZaicd != "")
            {
                UdtKeisan Rec;

                // The record comes from the common beam record, and setPCKbn_PC runs next, before
                // the fields are filled.
                Rec = getHariKeisanRrecord();

                // 異形筋／プレキャスト区分設定
                setPCKbn_PC();
                Rec.BUZAI_CD = 3;                       // 部材コード
                Rec.TEKIN_NM = getTekinName(19);        // 適用名称
                // Material is looked up from the concrete strength code and the chosen diameter,
                // not taken from the main bar.
                Rec.ZAI_CD = sZaicd;                    // 材質コード
                Rec.TEKIN_KEI = iTekinKei;              // 呼び径

                // The length depends on eLRKbn, which can be 左, 右 or 左右端部 depending on the
                // caller's branch.
                Rec.TEKIN_LEN = getCalHakoHanchikinTekinLen(eLRKbn);    // 適用長さ
                // Only a left anchorage is computed, from formula "1L2" with concrete strength,
                // material and diameter. Right stays 0, so TEI_LEN equals the left value. Example:
                // left 500 gives TEI_LEN 500.
                Rec.HIDARI_TEI_LEN = CalTeichakuTsugiteNagasaShiki("1L2", sCal2.sConKyodoCd, sZaicd, iTekinKei);  // 定着長さ（左）
                Rec.MIGI_TEI_LEN = 0;                   // 定着長さ（右）
                Rec.TEI_LEN = Rec.HIDARI_TEI_LEN + Rec.MIGI_TEI_LEN;    // 定着長さ計
                // The count is the value checked above, so it is non-zero here.
                Rec.TEKIN_HON = iTekinHon;              // 適用本数
                Rec.TGT_KASHO = 0;                      // 対象ヶ所数
                // The multiplier and place count match the plain 伴鉄 record.
                Rec.TEKIN_BAISU = T.TORI_BAISU;         // 適用倍数
                Rec.TGT_LEN = 0;                        // 対象長さ
                Rec.TEKIN_KASHO = H.HARI_SU;            // 適用ヶ所数
                // The PC codes are read from sCal2 after setPCKbn_PC has run.
                Rec.PC_KBN_CD = sCal2.sPc;
                Rec.PC_KBN_CD_SUB = sCal2.sPcsb;

                // 鉄筋データの設定
                setCalTetsuDataKyotsu(Rec);

            }
        }
    }
}
