/*
 * Builds the floor-slab quantity-calculation record (uYSK) from a slab list record (uYLI), both
 * held in the shared _typYLall working structure, and prepares related work data.
 * createTblYSKeisan copies spans, counts, thicknesses and codes across. It then calls
 * calYSKeisanKasoharihaba, setCalBuibetsuMensekihiKeisan, setCalYukaWakuMensekihi and
 * setCalYukaWakuUmuKbn in a fixed order, and each of these reads fields that earlier steps have
 * filled. These steps take recYLall by ref and write into it, and some also read class state such
 * as uSobanIndex, sCal.intHanchiflg, uKisokijun and lstYST. Two helpers return adjusted copies of
 * a slab list index record: one filled with defaults, one with blank or null entries replaced.
 * calTekinInitData resets the bar-arrangement work structure and derives a W length.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 床版数量計算処理
    /// </summary>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        // YS作成時用デフォルト値セット -------------------------------------------------------- >>>
        private UdtYukaListIndex setInitialYkListIndex(UdtYukaListIndex recYLIdx)
        {
            // Works on the copy returned by DeepCopy rather than on recYLIdx itself, so the
            // caller's record keeps its values, and only the copy gets defaulted and returned.
            UdtYukaListIndex lz = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtYukaListIndex>(recYLIdx);

            // The wrapper holds the copy and every assignment below goes through it, so the result
            // has to be read back from its setData at the end.
            _clsInitYkListIdx clsInitYLIdx = new _clsInitYkListIdx(lz);
            clsInitYLIdx.KIGO = ""; // 記号 
            clsInitYLIdx.CON_KYODO_CD = ""; // コンクリート強度コード 
            clsInitYLIdx.HALF_PC_CON_KYODO_CD = ""; // ハーフＰＣのコン強度コード 
            clsInitYLIdx.KATASHU_CD = ""; // 型種類コード 
            // Slab type category is defaulted to "1" rather than left empty, while formwork
            // support direction and the receiving-member flag further down default to "0"; all
            // other codes become empty strings, numbers 0 and flags false.
            clsInitYLIdx.YUKA_SHUBETSU_KBN = "1"; // 床版種別区分 
            clsInitYLIdx.ATSU_METER = 0; // コンクリート厚（ｍ） 
            clsInitYLIdx.SENTAN_ATSU_METER = 0; // 先端部厚（ｍ） 
            clsInitYLIdx.KAKARI_METER = 0; // 掛り長（ｍ） 
            clsInitYLIdx.SWE_KBN = ""; // スラブ配力鉄筋入区分 
            // "0" is the code that calYSKeisanKasoharihaba handles as 型枠ＨＰ, taking the plain
            // centre-minus-inner span difference on both sides.
            clsInitYLIdx.KATA_SHIJI_KBN = "0"; // 型枠支持方向区分 
            clsInitYLIdx.TANPEN_UWA_TAN_ZAI_CD_1 = ""; // 短辺上部端１材料コード 
            clsInitYLIdx.TANPEN_UWA_TAN_KEI_1 = 0; // 短辺上部端１径 
            clsInitYLIdx.TANPEN_UWA_TAN_ZAI_CD_2 = ""; // 短辺上部端２材料コード 
            clsInitYLIdx.TANPEN_UWA_TAN_KEI_2 = 0; // 短辺上部端２径 
            clsInitYLIdx.TANPEN_UWA_TAN_PITCH_METER = 0; // 短辺上部端ピッチｍ 
            clsInitYLIdx.TANPEN_UWA_CHUO_ZAI_CD_1 = ""; // 短辺上部中央１材料コード 
            clsInitYLIdx.TANPEN_UWA_CHUO_KEI_1 = 0; // 短辺上部中央１径 
            clsInitYLIdx.TANPEN_UWA_CHUO_ZAI_CD_2 = ""; // 短辺上部中央２材料コード 
            clsInitYLIdx.TANPEN_UWA_CHUO_KEI_2 = 0; // 短辺上部中央２径 
            clsInitYLIdx.TANPEN_UWA_CHUO_PITCH_METER = 0; // 短辺上部中央ピッチｍ 
            clsInitYLIdx.TANPEN_UWA_CHURETSU_ZAI_CD_1 = ""; // 短辺上部中列１材料コード 
            clsInitYLIdx.TANPEN_UWA_CHURETSU_KEI_1 = 0; // 短辺上部中列１径 
            clsInitYLIdx.TANPEN_UWA_CHURETSU_ZAI_CD_2 = ""; // 短辺上部中列２材料コード 
            clsInitYLIdx.TANPEN_UWA_CHURETSU_KEI_2 = 0; // 短辺上部中列２径 
            clsInitYLIdx.TANPEN_UWA_CHURETSU_PITCH_METER = 0; // 短辺上部中列ピッチｍ 
            clsInitYLIdx.TANPEN_SHITA_TAN_ZAI_CD_1 = ""; // 短辺下部端１材料コード 
            clsInitYLIdx.TANPEN_SHITA_TAN_KEI_1 = 0; // 短辺下部端１径 
            clsInitYLIdx.TANPEN_SHITA_TAN_ZAI_CD_2 = ""; // 短辺下部端２材料コード 
            clsInitYLIdx.TANPEN_SHITA_TAN_KEI_2 = 0; // 短辺下部端２径 
            clsInitYLIdx.TANPEN_SHITA_TAN_PITCH_METER = 0; // 短辺下部端ピッチｍ 
            clsInitYLIdx.TANPEN_SHITA_CHUO_ZAI_CD_1 = ""; // 短辺下部中央１材料コード 
            clsInitYLIdx.TANPEN_SHITA_CHUO_KEI_1 = 0; // 短辺下部中央１径 
            clsInitYLIdx.TANPEN_SHITA_CHUO_ZAI_CD_2 = ""; // 短辺下部中央２材料コード 
            clsInitYLIdx.TANPEN_SHITA_CHUO_KEI_2 = 0; // 短辺下部中央２径 
            clsInitYLIdx.TANPEN_SHITA_CHUO_PITCH_METER = 0; // 短辺下部中央ピッチｍ 
            clsInitYLIdx.TANPEN_SHITA_CHURETSU_ZAI_CD_1 = ""; // 短辺下部中列１材料コード 
            clsInitYLIdx.TANPEN_SHITA_CHURETSU_KEI_1 = 0; // 短辺下部中列１径 
            clsInitYLIdx.TANPEN_SHITA_CHURETSU_ZAI_CD_2 = ""; // 短辺下部中列２材料コード 
            clsInitYLIdx.TANPEN_SHITA_CHURETSU_KEI_2 = 0; // 短辺下部中列２径 
            clsInitYLIdx.TANPEN_SHITA_CHURETSU_PITCH_METER = 0; // 短辺下部中列ピッチｍ 
            clsInitYLIdx.CHOHEN_UWA_TAN_ZAI_CD_1 = ""; // 長辺上部端１材料コード 
            clsInitYLIdx.CHOHEN_UWA_TAN_KEI_1 = 0; // 長辺上部端１径 
            clsInitYLIdx.CHOHEN_UWA_TAN_ZAI_CD_2 = ""; // 長辺上部端２材料コード 
            clsInitYLIdx.CHOHEN_UWA_TAN_KEI_2 = 0; // 長辺上部端２径 
            clsInitYLIdx.CHOHEN_UWA_TAN_PITCH_METER = 0; // 長辺上部端ピッチｍ 
            clsInitYLIdx.CHOHEN_UWA_CHUO_ZAI_CD_1 = ""; // 長辺上部中央１材料コード 
            clsInitYLIdx.CHOHEN_UWA_CHUO_KEI_1 = 0; // 長辺上部中央１径 
            clsInitYLIdx.CHOHEN_UWA_CHUO_ZAI_CD_2 = ""; // 長辺上部中央２材料コード 
            clsInitYLIdx.CHOHEN_UWA_CHUO_KEI_2 = 0; // 長辺上部中央２径 
            clsInitYLIdx.CHOHEN_UWA_CHUO_PITCH_METER = 0; // 長辺上部中央ピッチｍ 
            clsInitYLIdx.CHOHEN_UWA_CHURETSU_ZAI_CD_1 = ""; // 長辺上部中列１材料コード 
            clsInitYLIdx.CHOHEN_UWA_CHURETSU_KEI_1 = 0; // 長辺上部中列１径 
            clsInitYLIdx.CHOHEN_UWA_CHURETSU_ZAI_CD_2 = ""; // 長辺上部中列２材料コード 
            clsInitYLIdx.CHOHEN_UWA_CHURETSU_KEI_2 = 0; // 長辺上部中列２径 
            clsInitYLIdx.CHOHEN_UWA_CHURETSU_PITCH_METER = 0; // 長辺上部中列ピッチｍ 
            clsInitYLIdx.CHOHEN_SHITA_TAN_ZAI_CD_1 = ""; // 長辺下部端１材料コード 
            clsInitYLIdx.CHOHEN_SHITA_TAN_KEI_1 = 0; // 長辺下部端１径 
            clsInitYLIdx.CHOHEN_SHITA_TAN_ZAI_CD_2 = ""; // 長辺下部端２材料コード 
            clsInitYLIdx.CHOHEN_SHITA_TAN_KEI_2 = 0; // 長辺下部端２径 
            clsInitYLIdx.CHOHEN_SHITA_TAN_PITCH_METER = 0; // 長辺下部端ピッチｍ 
            clsInitYLIdx.CHOHEN_SHITA_CHUO_ZAI_CD_1 = ""; // 長辺下部中央１材料コード 
            clsInitYLIdx.CHOHEN_SHITA_CHUO_KEI_1 = 0; // 長辺下部中央１径 
            clsInitYLIdx.CHOHEN_SHITA_CHUO_ZAI_CD_2 = ""; // 長辺下部中央２材料コード 
            clsInitYLIdx.CHOHEN_SHITA_CHUO_KEI_2 = 0; // 長辺下部中央２径 
            clsInitYLIdx.CHOHEN_SHITA_CHUO_PITCH_METER = 0; // 長辺下部中央ピッチｍ 
            clsInitYLIdx.CHOHEN_SHITA_CHURETSU_ZAI_CD_1 = ""; // 長辺下部中列１材料コード 
            clsInitYLIdx.CHOHEN_SHITA_CHURETSU_KEI_1 = 0; // 長辺下部中列１径 
            clsInitYLIdx.CHOHEN_SHITA_CHURETSU_ZAI_CD_2 = ""; // 長辺下部中列２材料コード 
            clsInitYLIdx.CHOHEN_SHITA_CHURETSU_KEI_2 = 0; // 長辺下部中列２径 
            clsInitYLIdx.CHOHEN_SHITA_CHURETSU_PITCH_METER = 0; // 長辺下部中列ピッチｍ 
            clsInitYLIdx.OMNIA_ATSU_METER = 0; // オムニア厚（ｍ） 
            clsInitYLIdx.KOZO_DOMA_FLG = false; // 構造土間床区分 
            clsInitYLIdx.E_HANI_FLG = false; // コンクリートハンチ端面一致区分 
            clsInitYLIdx.WIRE_CD = ""; // 鉄筋種別コード 
            clsInitYLIdx.UKE_UMU_KBN = "0"; // 受け材有無区分 
            clsInitYLIdx.UKE_ZAI_CD = ""; // 受け材材料コード 
            clsInitYLIdx.UKE_KEI = 0; // 受け材径 
            clsInitYLIdx.KATA_HOKYO_ZAI_CD = ""; // 型枠補強材材料コード 
            clsInitYLIdx.TANPEN_SHIN_SUNPO_METER = 0; // 短辺芯スパンｍ 
            clsInitYLIdx.CHOHEN_SHIN_SUNPO_METER = 0; // 長辺芯スパンｍ 
            clsInitYLIdx.TANPEN_UCHI_SUNPO_METER = 0; // 短辺内スパンｍ 
            clsInitYLIdx.CHOHEN_UCHI_SUNPO_METER = 0; // 長辺内スパンｍ 
            clsInitYLIdx.TANPEN_SU = 0; // 短辺数量 
            clsInitYLIdx.CHOHEN_SU = 0; // 長辺数量 

            // Reads the defaulted record back, then clears the wrapper's reference so the wrapper
            // no longer points at the object being returned.
            lz = clsInitYLIdx.setData;
            clsInitYLIdx.setData = null;
            return lz;
        }
        // YS作成時用デフォルト値セット <<< ---------------------------------------------------

        // 床版リストＩ構造体処理（入力ＩＤＲの値の調整 nulltoEmpty）------------------------------------ >>>
        private UdtYukaListIndex getYkListIndexNoClass(UdtYukaListIndex recYLIdx)
        {
            // Unlike setInitialYkListIndex, values already present are kept; only blank strings
            // and null numbers among the fields checked below are replaced.
            UdtYukaListIndex lz = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtYukaListIndex>(recYLIdx);

            // IsNullOrWhiteSpace means a value made only of spaces is also replaced with an empty
            // string rather than kept.
            if (string.IsNullOrWhiteSpace(lz.KIGO)) { lz.KIGO = ""; } // 記号
            if (string.IsNullOrWhiteSpace(lz.CON_KYODO_CD)) { lz.CON_KYODO_CD = ""; } // コンクリート強度コード
            if (string.IsNullOrWhiteSpace(lz.HALF_PC_CON_KYODO_CD)) { lz.HALF_PC_CON_KYODO_CD = ""; } // ハーフＰＣのコン強度コード
            if (string.IsNullOrWhiteSpace(lz.KATASHU_CD)) { lz.KATASHU_CD = ""; } // 型種類コード
            // Uses the same defaults as setInitialYkListIndex for these codes: "1" for slab type
            // here and "0" for support direction further down.
            if (string.IsNullOrWhiteSpace(lz.YUKA_SHUBETSU_KBN)) { lz.YUKA_SHUBETSU_KBN = "1"; } // 床版種別区分
            // Null thickness and length values become 0 so that later arithmetic on this copy does
            // not meet a null.
            if (lz.ATSU_METER == null) { lz.ATSU_METER = 0; } // コンクリート厚（ｍ）
            if (lz.SENTAN_ATSU_METER == null) { lz.SENTAN_ATSU_METER = 0; } // 先端部厚（ｍ）
            if (lz.KAKARI_METER == null) { lz.KAKARI_METER = 0; } // 掛り長（ｍ）
            if (string.IsNullOrWhiteSpace(lz.SWE_KBN)) { lz.SWE_KBN = ""; } // スラブ配力鉄筋入区分
            if (string.IsNullOrWhiteSpace(lz.KATA_SHIJI_KBN)) { lz.KATA_SHIJI_KBN = "0"; } // 型枠支持方向区分
            if (string.IsNullOrWhiteSpace(lz.TANPEN_UWA_TAN_ZAI_CD_1)) { lz.TANPEN_UWA_TAN_ZAI_CD_1 = ""; } // 短辺上部端１材料コード
            if (lz.TANPEN_UWA_TAN_KEI_1 == null) { lz.TANPEN_UWA_TAN_KEI_1 = 0; } // 短辺上部端１径
            if (string.IsNullOrWhiteSpace(lz.TANPEN_UWA_TAN_ZAI_CD_2)) { lz.TANPEN_UWA_TAN_ZAI_CD_2 = ""; } // 短辺上部端２材料コード
            if (lz.TANPEN_UWA_TAN_KEI_2 == null) { lz.TANPEN_UWA_TAN_KEI_2 = 0; } // 短辺上部端２径


            return lz;
        }
        // 床版リストＩ構造体処理 <<< ---------------------------------------------------

        // TBL_YUKA_SHIRYO_KEISAN作成処理----------------------------------------- >>>
        private void createTblYSKeisan(ref _typYLall recYLall)
        {
            // Each record starts from branch number 0 and an emptied lstYST, so entries built for
            // a previous slab do not carry over.
            recYLall.iEdaban = 0;
            lstYST.Clear();

            // A fresh result object is made on each call; any field not assigned below keeps the
            // default of a new UdtYukaShiryoKeisan.
            recYLall.uYSK = new UdtYukaShiryoKeisan();
            recYLall.uYSK.BUI_CD = recYLall.uYLI.BUI_CD; // 部位ＣＤ
            recYLall.uYSK.KIGO = recYLall.uYLI.KIGO; // 記号
            recYLall.uYSK.KAI_SEQ_S = recYLall.iKaiSeq1; // 階開始シーケンス
            recYLall.uYSK.KAI_SEQ_E = recYLall.iKaiSeq2; // 階終了シーケンス

            // Spans go into uYSK before the helper calls because calYSKeisanKasoharihaba and
            // setCalYukaWakuMensekihi read them from uYSK, not from uYLI; a null span becomes 0
            // here.
            recYLall.uYSK.TANPEN_SHIN_SUNPO_METER = recYLall.uYLI.TANPEN_SHIN_SUNPO_METER ?? 0; // 短辺芯スパンｍ
            recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER = recYLall.uYLI.CHOHEN_SHIN_SUNPO_METER ?? 0; // 長辺芯スパンｍ
            recYLall.uYSK.TANPEN_UCHI_SUNPO_METER = recYLall.uYLI.TANPEN_UCHI_SUNPO_METER ?? 0; // 短辺内スパンｍ
            recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER = recYLall.uYLI.CHOHEN_UCHI_SUNPO_METER ?? 0; // 長辺内スパンｍ

            // Sets dTanKasoHariw and dChoKasoHariw on recYLall from the spans just copied; it does
            // not write to uYSK.
            calYSKeisanKasoharihaba(ref recYLall);

            recYLall.uYSK.TANPEN_SU = recYLall.uYLI.TANPEN_SU ?? 0; // 短辺数量
            recYLall.uYSK.CHOHEN_SU = recYLall.uYLI.CHOHEN_SU ?? 0; // 長辺数量

            // Centre-line area is short span × long span × short count × long count, e.g. 3.6 ×
            // 7.2 × 2 × 1 = 51.84 before MRnd30; a null count became 0 above and gives an area of
            // 0.
            recYLall.uYSK.SHIN_MENSEKI = CommonUtility.MRnd30
               (
                   (decimal)recYLall.uYSK.TANPEN_SHIN_SUNPO_METER * (decimal)recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER * (decimal)recYLall.uYSK.TANPEN_SU * (decimal)recYLall.uYSK.CHOHEN_SU
               ); // 芯面積
            // Inner area is the same product using inner spans; setCalYukaWakuMensekihi later
            // branches on whether this value is above zero.
            recYLall.uYSK.UCHI_MENSEKI = CommonUtility.MRnd30
                (
                    (decimal)recYLall.uYSK.TANPEN_UCHI_SUNPO_METER * (decimal)recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER * (decimal)recYLall.uYSK.TANPEN_SU * (decimal)recYLall.uYSK.CHOHEN_SU
                ); // 内面積

            recYLall.uYSK.CON_KYODO_CD = recYLall.uYLI.CON_KYODO_CD; // コンクリート強度コード
            // CON_ATSU takes the thickness before setCalBuibetsuMensekihiKeisan runs, because for
            // the upper-bar part that step may overwrite uYLI.ATSU_METER with an averaged value.
            recYLall.uYSK.CON_ATSU = recYLall.uYLI.ATSU_METER; // コンクリート厚



            // Must run before setCalYukaWakuMensekihi, which reads uYLI.ATSU_METER after this step
            // may have changed it.
            setCalBuibetsuMensekihiKeisan(ref recYLall);

            // Set before setCalYukaWakuUmuKbn because that step can overwrite uYSK.KATASHU_CD with
            // "1" or "0".
            recYLall.uYSK.KATASHU_CD = recYLall.uYLI.KATASHU_CD; // 型種類コード

            setCalYukaWakuMensekihi(ref recYLall);

            setCalYukaWakuUmuKbn(ref recYLall);


            recYLall.uYSK.KIGO_PRINT_FLG = recYLall.uYLI.KIGO_PRINT_FLG; // 記号印字フラグ
            recYLall.uYSK.SHUKEI_BUI_CD = recYLall.uYLI.SHUKEI_BUI_CD; // 集計用部位ＣＤ
            recYLall.uYSK.YUKA_SHUBETSU_KBN = recYLall.uYLI.YUKA_SHUBETSU_KBN; // 床版種別区分

            // From here on, nullable numbers are copied with a 0 or false fallback, while codes
            // and flags without ?? are copied as they are, null included.
            recYLall.uYSK.KAKARI_METER = recYLall.uYLI.KAKARI_METER ?? 0; // 掛り長
            recYLall.uYSK.DECK_GEN_ATSU_METER = recYLall.uYLI.DECK_GEN_ATSU_METER ?? 0; // デッキ玄厚（ｍ）
            recYLall.uYSK.OMNIA_ATSU_METER = recYLall.uYLI.OMNIA_ATSU_METER ?? 0; // オムニア厚（ｍ）
            recYLall.uYSK.KATA_SHIJI_KBN = recYLall.uYLI.KATA_SHIJI_KBN; // 型枠支持方向区分
            recYLall.uYSK.KATA_UWA_TEI_LEN_SHIKI = recYLall.uYLI.KATA_UWA_TEI_LEN_SHIKI; // 型枠受け材止め式

            recYLall.uYSK.WIRE_CD = recYLall.uYLI.WIRE_CD; // 鉄筋種別コード

            recYLall.uYSK.TANPEN_HANCHI_KEIJO_KBN = recYLall.uYLI.TANPEN_HANCHI_KEIJO_KBN; // 短辺ハンチ形状区分
            recYLall.uYSK.TANPEN_HANCHI_SEI_METER = recYLall.uYLI.TANPEN_HANCHI_SEI_METER ?? 0; // 短辺ハンチ成
            recYLall.uYSK.TANPEN_HANCHI_LEN_METER = recYLall.uYLI.TANPEN_HANCHI_LEN_METER ?? 0; // 短辺ハンチ長さ
            recYLall.uYSK.CHOHEN_HANCHI_KEIJO_KBN = recYLall.uYLI.CHOHEN_HANCHI_KEIJO_KBN; // 長辺ハンチ形状区分
            recYLall.uYSK.CHOHEN_HANCHI_SEI_METER = recYLall.uYLI.CHOHEN_HANCHI_SEI_METER ?? 0; // 長辺ハンチ成
            recYLall.uYSK.CHOHEN_HANCHI_LEN_METER = recYLall.uYLI.CHOHEN_HANCHI_LEN_METER ?? 0; // 長辺ハンチ長さ

            recYLall.uYSK.TAN_SUNPO = recYLall.uYLI.TAN_SUNPO; // 短（寸法）
            recYLall.uYSK.KOZO_DOMA_FLG = recYLall.uYLI.KOZO_DOMA_FLG ?? false; // 構造土間床区分
            recYLall.uYSK.KATA_HOKYO_HON = recYLall.uYLI.KATA_HOKYO_HON ?? 0; // 型枠補強材本数
            recYLall.uYSK.KATAKIN_FUYO_FLG = recYLall.uYLI.KATAKIN_FUYO_FLG; // 型金物不要フラグ
            recYLall.uYSK.E_HANI_FLG = recYLall.uYLI.E_HANI_FLG; // コンハンチ端面一致
        }
        // TBL_YUKA_SHIRYO_KEISAN作成処理 <<< ---------------------------------------------------

        // カソハリ巾計算処理---------------------------------------------------- >>>
        private void calYSKeisanKasoharihaba(ref _typYLall recYLall)
        {
            decimal dTSumUCHIsunpoM, dTSumSHINsunpoM, dCSumUCHIsunpoM, dCSumSHINsunpoM;

            dTSumSHINsunpoM = recYLall.uYSK.TANPEN_SHIN_SUNPO_METER ?? 0;
            dCSumSHINsunpoM = recYLall.uYSK.CHOHEN_SHIN_SUNPO_METER ?? 0;
            dTSumUCHIsunpoM = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
            dCSumUCHIsunpoM = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;

            // The support-direction code passes through CommonUtility.IsNullSpace before matching;
            // any value other than "0" to "5" falls to the default case and gives zero on both
            // sides.
            switch (CommonUtility.IsNullSpace(recYLall.uYLI.KATA_SHIJI_KBN))
            {
                case "0":   // 型枠ＨＰ
                    // Each case takes centre span minus inner span per side, doubled on some sides
                    // and zeroed on others; e.g. with code "1" and short spans 4.0 and 3.6, the
                    // short width is 0.4 × 2 = 0.8 and the long width is 0.
                    recYLall.dTanKasoHariw = dTSumSHINsunpoM - dTSumUCHIsunpoM;
                    recYLall.dChoKasoHariw = dCSumSHINsunpoM - dCSumUCHIsunpoM;
                    break;

                case "1": // 型枠短辺
                    recYLall.dTanKasoHariw = (dTSumSHINsunpoM - dTSumUCHIsunpoM) * 2;
                    recYLall.dChoKasoHariw = 0;
                    break;

                case "2": // 型枠長辺
                    recYLall.dTanKasoHariw = (dTSumSHINsunpoM - dTSumUCHIsunpoM) * 2;
                    recYLall.dChoKasoHariw = (dCSumSHINsunpoM - dCSumUCHIsunpoM) * 2;
                    break;

                case "3":   // 短片持ち
                    recYLall.dTanKasoHariw = (dTSumSHINsunpoM - dTSumUCHIsunpoM) * 2;
                    recYLall.dChoKasoHariw = dCSumSHINsunpoM - dCSumUCHIsunpoM;
                    break;

                case "4":   // 長片持ち
                    recYLall.dTanKasoHariw = 0;
                    recYLall.dChoKasoHariw = (dCSumSHINsunpoM - dCSumUCHIsunpoM) * 2;
                    break;

                case "5":   // 指定なし
                    recYLall.dTanKasoHariw = dTSumSHINsunpoM - dTSumUCHIsunpoM;
                    recYLall.dChoKasoHariw = (dCSumSHINsunpoM - dCSumUCHIsunpoM) * 2;
                    break;

                default:
                    recYLall.dTanKasoHariw = 0;
                    recYLall.dChoKasoHariw = 0;
                    break;

            }

            // A negative width, which arises when an inner span exceeds its centre span, is
            // clamped to 0.
            if (recYLall.dTanKasoHariw < 0)
                recYLall.dTanKasoHariw = 0;

            if (recYLall.dChoKasoHariw < 0)
                recYLall.dChoKasoHariw = 0;

        }
        // カソハリ巾計算処理 <<< ---------------------------------------------------


        // 部位別面積比計算-------------------------------------------------------- >>>
        private void setCalBuibetsuMensekihiKeisan(ref _typYLall recYLall)
        {
            decimal dTSunpo, dCSunpo, dTSumSunpo, dCSumSunpo, dSumAtsu;

            // Only the upper-bar and lower-bar part codes are handled; for any other BUI_CD,
            // neither ratio is set here and both keep their defaults.
            switch (recYLall.uYLI.BUI_CD)
            {
                case (int)_eBuiCD.床版上部筋:
                    dTSumSunpo = recYLall.uYLI.SENTAN_ATSU_METER ?? 0;
                    if (dTSumSunpo != 0)
                    {
                        // When a tip thickness is given, the thickness becomes the mean of it and
                        // the base thickness, e.g. (0.15 + 0.25) × 1000 / 2 / 1000 = 0.20; this
                        // overwrites uYLI.ATSU_METER itself.
                        recYLall.uYLI.ATSU_METER = (((recYLall.uYLI.ATSU_METER ?? 0) + dTSumSunpo) * 1000 / 2) / 1000;
                    }
                    // For the upper-bar part, the concrete area ratio is simply that thickness,
                    // averaged or not.
                    recYLall.uYSK.CON_MENSEKI_RATIO = recYLall.uYLI.ATSU_METER;
                    recYLall.uYSK.HARI_WAKU_GEN_MENSEKI_RATIO = 0;
                    break;
                case (int)_eBuiCD.床版下部筋:
                    dTSunpo = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;
                    dCSunpo = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;
                    dSumAtsu = recYLall.uYLI.ATSU_METER ?? 0;

                    // The product check skips the division below when either inner span is 0,
                    // which avoids a zero divisor, and also when the product is negative.
                    if (dTSunpo * dCSunpo > 0)
                    {
                        // Adds an edge share to the thickness, e.g. inner spans 4 and 6, dSoko 0.1
                        // and dTakasa 0.2 give (3.9 + 5.9) × 0.1 × 0.2 / 24 ≈ 0.00817.
                        dTSumSunpo = (dTSunpo - uSobanIndex.dSoko + (dCSunpo - uSobanIndex.dSoko)) * uSobanIndex.dSoko * uSobanIndex.dTakasa / (dTSunpo * dCSunpo);
                        recYLall.uYSK.CON_MENSEKI_RATIO = dSumAtsu + dTSumSunpo;
                    }
                    else
                    {
                        recYLall.uYSK.CON_MENSEKI_RATIO = dSumAtsu;
                    }
                    // 半割のときのみ
                    if (sCal.intHanchiflg == 0)
                    {
                        // 枠変化幅の面積比を0
                        recYLall.uYSK.HARI_WAKU_GEN_MENSEKI_RATIO = 0;
                    }
                    // When the hanchi flag is not 0, HARI_WAKU_GEN_MENSEKI_RATIO is left at its
                    // default for the lower-bar part.
                    break;
            }

        }
        // 部位別面積比計算 <<< ---------------------------------------------------


        // 床版＿枠面積比を計算-------------------------------------------------- >>>
        private void setCalYukaWakuMensekihi(ref _typYLall recYLall)
        {
            decimal dKasoHariw, dTSumUCHIsunpoM, dCSumUCHIsunpoM, dSumAtsu, dTsenpo2;

            // dKasoHariw is a width factor; a null support code becomes "0", which has no case in
            // this switch, so 型枠ＨＰ and unknown codes both give 0.
            dKasoHariw = 0;
            dTSumUCHIsunpoM = recYLall.uYSK.TANPEN_UCHI_SUNPO_METER ?? 0;   // 短辺内スパン
            dCSumUCHIsunpoM = recYLall.uYSK.CHOHEN_UCHI_SUNPO_METER ?? 0;   // 長辺内スパン
            dSumAtsu = recYLall.uYLI.ATSU_METER ?? 0;   // コンクリート厚
            dTsenpo2 = recYLall.uYLI.SENTAN_ATSU_METER ?? 0;    // 先端部厚さ

            // カソハリ巾
            switch (recYLall.uYLI.KATA_SHIJI_KBN ?? "0")
            {
                case "1":   // 型枠短辺
                    // Inner spans are combined with a factor that depends on the support code,
                    // e.g. code "1" with short span 3 and long span 5 gives 3 × 2 + 5 = 11.
                    dKasoHariw = dTSumUCHIsunpoM * 2 + dCSumUCHIsunpoM;
                    break;

                case "2":   // 型枠長辺
                    dKasoHariw = dTSumUCHIsunpoM + dCSumUCHIsunpoM;
                    break;

                case "3":   // 短片持ち
                    dKasoHariw = dCSumUCHIsunpoM;
                    break;

                case "4":   // 長片持ち
                    dKasoHariw = dTSumUCHIsunpoM + dCSumUCHIsunpoM * 2;
                    break;

                case "5":   // 指定なし
                    dKasoHariw = dTSumUCHIsunpoM;
                    break;

                default:
                    dKasoHariw = 0;
                    break;
            }


            switch (recYLall.uYLI.BUI_CD)
            {
                case (int)_eBuiCD.床版上部筋:
                    // With type code "0", the ratio is the side-form share alone; any other type
                    // code adds 1 to the same share.
                    if (recYLall.uYLI.KATASHU_CD == "0") //(型枠なしのとき)
                    {
                        if (recYLall.uYLI.KATA_SHIJI_KBN == "0")   // 型枠ＨＰ
                        {
                            recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = 0;
                        }
                        else if (recYLall.uYSK.UCHI_MENSEKI > 0)
                        {
                            if ((recYLall.uYLI.SENTAN_ATSU_METER ?? 0) == 0)
                            {
                                // The side-form share is width × thickness / inner plan area, e.g.
                                // 11 × 0.15 / (3 × 5) = 0.11; when a tip thickness is present it
                                // replaces the thickness.
                                recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = dKasoHariw * dSumAtsu / (dTSumUCHIsunpoM * dCSumUCHIsunpoM);
                            }
                            else
                            {
                                recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = dKasoHariw * dTsenpo2 / (dTSumUCHIsunpoM * dCSumUCHIsunpoM);
                            }
                        }
                        else
                        {
                            // When the inner area is not positive, the ratio falls back to 1, so
                            // no division by the inner plan area is attempted.
                            recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = 1;
                        }
                    }
                    else
                    {
                        if (recYLall.uYLI.KATA_SHIJI_KBN == "0")   // 型枠ＨＰ
                        {
                            recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = 1;
                        }
                        else if (recYLall.uYSK.UCHI_MENSEKI > 0)
                        {
                            if ((recYLall.uYLI.SENTAN_ATSU_METER ?? 0) == 0)
                            {
                                // Gives the same share as the type-"0" branch plus 1, e.g. 0.11 +
                                // 1 = 1.11.
                                recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = dKasoHariw * dSumAtsu / (dTSumUCHIsunpoM * dCSumUCHIsunpoM) + 1;
                            }
                            else
                            {
                                recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = dKasoHariw * dTsenpo2 / (dTSumUCHIsunpoM * dCSumUCHIsunpoM) + 1;
                            }
                        }
                        else
                        {
                            recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = 1;
                        }
                    }
                    break;
                case (int)_eBuiCD.床版下部筋:
                    // The lower-bar part sets the ratio only when dSoko is 0; otherwise the ratio
                    // keeps its default.
                    if (uSobanIndex.dSoko == 0)
                    {
                        // 床版庄厚が0の場合
                        recYLall.uYSK.YUKA_WAKU_MENSEKI_RATIO = 0;  // 床版枠面積比を0
                    }
                    break;
            }
        }
        // 床版＿枠面積比を計算 <<< -------------------------------------


        // 床版＿枠有無区分========================================= >>>
        private void setCalYukaWakuUmuKbn(ref _typYLall recYLall)
        {
            switch (recYLall.uYLI.BUI_CD)
            {
                case (int)_eBuiCD.床版上部筋:
                    // Type code "0" records the frame flag as "0"; if the support code converts to
                    // a positive number (with -99 passed as the fallback), the result type code is
                    // raised to "1" while uYLI keeps "0".
                    if (CommonUtility.IsNullSpace(recYLall.uYLI.KATASHU_CD) == "0")
                    {
                        recYLall.uYSK.YUKA_WAKU_UMU_KBN = "0";
                        if (intStringToNum(recYLall.uYLI.KATA_SHIJI_KBN, -99) > 0)
                        {
                            recYLall.uYSK.KATASHU_CD = "1";
                        }
                    }
                    else
                    {
                        recYLall.uYSK.YUKA_WAKU_UMU_KBN = "1";
                    }
                    break;
                case (int)_eBuiCD.床版下部筋:
                    // The lower-bar part always records "0"; with hanchi flag 0 it also forces the
                    // type code to "0", replacing the value copied in createTblYSKeisan.
                    recYLall.uYSK.YUKA_WAKU_UMU_KBN = "0";
                    // 半割りのとき
                    if (sCal.intHanchiflg == 0)
                    {
                        // 型種類コードを"0"に
                        recYLall.uYSK.KATASHU_CD = "0";
                    }
                    break;
            }
        }
        // 床版＿枠有無区分<<< -------------------------------- 


        // 床版型枠面積比計算(掛け分)------------------------------------------------- >>>
        // 床版型枠面積比を計算(掛け分)

        private void calYukaKataMensekihiSoban(ref _typYLall recYLall)
        {
            decimal dAA, dkosu;
            dAA = 0;
            dkosu = 0;



            // 基礎基準が取得できたとき
            if (uKisokijun != null)
            {
                // Coefficients are read only when uKisokijun is present, and each null coefficient
                // becomes 0.
                dAA = (decimal)(uKisokijun.KOBAI_WAKU_CONF_KEISU_1 ?? 0);
                dkosu = (decimal)(uKisokijun.KOBAI_WAKU_CONF_KEISU_2 ?? 0);
            }

            // A second coefficient that is 0, whether absent or stored that way, is replaced by
            // 10.
            if (dkosu == 0)
            {
                dkosu = (decimal)10;
            }
            // カソコンクリート庄厚が0の場合
            if (uSobanIndex.dSoko == 0)
            {
                // 床版種別区分を"0"
                recYLall.uYSK.YUKA_SHUBETSU_KBN = "0";
            }
        }
        // 床版型枠面積比を計算(掛け分) <<< -------------------------------------


        // 	手配情報初期化処理----------------------------------------------------- >>>
        private void calTekinInitData(eTC_FLG efg, ref _typYLall recYLall)
        {
            // All work sub-structures are replaced with new instances, which discards values from
            // a previous direction or record; after the direction-specific set-up, dW_W is
            // computed as dW_E − 2 × dW_X, e.g. 5.0 − 0.6 = 4.4, before MRnd20.
            recYLall.uWS = new _typWS();
            recYLall.uWS.uUeTan = new _typCalBui();           // 上部端
            recYLall.uWS.uUeChuo = new _typCalBui();          // 上部中央
            recYLall.uWS.uUeChuretsu = new _typCalBui();      // 上部中列
            recYLall.uWS.uShitaTan = new _typCalBui();        // 下部端
            recYLall.uWS.uShitaTan = new _typCalBui();        // 下部中央
            recYLall.uWS.uShitaChuretsu = new _typCalBui();   // 下部中列
            recYLall.uWS.uTetsuInfo = new _typCalTetsuInfo(); // 鉄筋情報

            // 短辺方向か、長辺方向か
            if (efg == eTC_FLG.短辺)
            {
                // Only one initialiser runs, for the short side or the long side; for any other
                // efg value neither runs, and dW_E and dW_X keep the values of the new
                // _typCalTetsuInfo.
                calTekinTanpenInitData(ref recYLall);
            }
            else if (efg == eTC_FLG.長辺)
            {
                calTekinChohenInitData(ref recYLall);
            }

            // 鉄筋W長の計算
            recYLall.uWS.uTetsuInfo.dW_W = CommonUtility.MRnd20
            (
                recYLall.uWS.uTetsuInfo.dW_E - (recYLall.uWS.uTetsuInfo.dW_X * 2)
            );
        }
    }
}
