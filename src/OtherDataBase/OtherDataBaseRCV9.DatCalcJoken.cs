/*
 * Reads every row of one table in the old-format DataSet dsOldData and builds a list of
 * UdtKeisanJoken settings objects from it, which it stores in KeisanJoken. dsOldData must already
 * be filled before CONVERT_DAT_CALC_JOKEN runs, because the method only reads it. Each column
 * value is turned into a string and passed to convertInt, convertDecimal, convertBool or
 * convertStringAndTrim. When a helper yields null, the literal after ?? is used as the default.
 * Many target fields have no source column and get fixed constants. Two row values go to the
 * instance fields flg1 and flg2 rather than into the item.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Rebuilds KeisanJoken from the table named by strTableName, creating one item per DataRow
        /// in table order. Its side effects are the replaced KeisanJoken list and the values of
        /// flg1 and flg2, so any code that reads these must run after this method.
        /// </summary>
        private void CONVERT_DAT_CALC_JOKEN()
        {
            // A new list is assigned on every call, so an earlier result is dropped rather than
            // appended to. If the table is missing, KeisanJoken ends up as an empty list, not
            // null.
            this.KeisanJoken = new global::System.Collections.Generic.List<UdtKeisanJoken>();

            // The same name is used both for the Contains check and for the Tables indexer, so the
            // two stay in step.
            string strTableName = "計算情報";


            // A missing table is not an error: the loop is skipped and only the empty list
            // remains. A table that exists but has no rows gives the same result.
            if (this.dsOldData.Tables.Contains(strTableName))
            {

                // Each dr["..."] lookup needs that column to exist in the table. The DataRow
                // indexer throws ArgumentException for an unknown column name, and the method does
                // not catch it, so one missing column stops the whole conversion.
                foreach (global::System.Data.DataRow dr in this.dsOldData.Tables[strTableName].Rows)
                {
                    UdtKeisanJoken item = new UdtKeisanJoken();

                    // KEY is the only converted field with no ?? fallback. Whatever convertInt
                    // returns, null included, is stored as is.
                    item.KEY = this.convertInt(dr["キー"].ToString());                                      //int型の昇順   キー
                    item.TEIJAKU_CALC_TYPE = this.convertInt(dr["定尺計算有無"].ToString()) ?? 0;                      //フラグ

                    // Five length and step pairs are filled in order. When all columns are empty
                    // or unparsable, the pairs default to 5/0.25, 7/0.5, and then 9999.99/1 for
                    // tiers three to five. Each pair falls back on its own, so a row can mix
                    // stored and default values.
                    item.TEKIN_JICHOU_1 = this.convertDecimal(dr["鉄筋実長１"].ToString()) ?? (decimal)(5m);      //decimal型
                    item.TEKIN_KIZAMI_1 = this.convertDecimal(dr["鉄筋きざみ１"].ToString()) ?? (decimal)(0.25m);  //decimal型
                    item.TEKIN_JICHOU_2 = this.convertDecimal(dr["鉄筋実長２"].ToString()) ?? (decimal)(7m);   //decimal型
                    item.TEKIN_KIZAMI_2 = this.convertDecimal(dr["鉄筋きざみ２"].ToString()) ?? (decimal)(0.5m);    //decimal型
                    item.TEKIN_JICHOU_3 = this.convertDecimal(dr["鉄筋実長３"].ToString()) ?? (decimal)(9999.99m);    //decimal型
                    item.TEKIN_KIZAMI_3 = this.convertDecimal(dr["鉄筋きざみ３"].ToString()) ?? (decimal)(1m);  //decimal型
                    item.TEKIN_JICHOU_4 = this.convertDecimal(dr["鉄筋実長４"].ToString()) ?? (decimal)(9999.99m);   //decimal型
                    item.TEKIN_KIZAMI_4 = this.convertDecimal(dr["鉄筋きざみ４"].ToString()) ?? (decimal)(1m); //decimal型
                    item.TEKIN_JICHOU_5 = this.convertDecimal(dr["鉄筋実長５"].ToString()) ?? (decimal)(9999.99m);  //decimal型
                    item.TEKIN_KIZAMI_5 = this.convertDecimal(dr["鉄筋きざみ５"].ToString()) ?? (decimal)(1m); //decimal型
                    // The range bounds default to 3 and 9 independently. Nothing here checks that
                    // HENSHU_HANI_S is not larger than HENSHU_HANI_E.
                    item.HENSHU_HANI_S = this.convertDecimal(dr["編集最小長さ"].ToString()) ?? (decimal)(3m);          //decimal型
                    item.HENSHU_HANI_E = this.convertDecimal(dr["編集最大長さ"].ToString()) ?? (decimal)(9m);          //decimal型

                    item.TEKIN_CALC_SHOSU_KETA_TYPE = this.convertInt(dr["鉄筋小数区分"].ToString()) ?? 0;        //int型       鉄筋小数区分
                    item.TEKIN_SHUKEI_TANI_TYPE = this.convertInt(dr["鉄筋集計単位"].ToString()) ?? 0;            //int型

                    item.KISO_GAISHU_YOT_CALC_FLG = this.convertBool(dr["ベース筋外周部余長フラグ"].ToString()) ?? false;

                    item.HASHIRA_SHUKIN_DOUITSU_KEI_BETSU_ZAI_CALC_TYPE = this.convertInt(dr["柱主筋材種判断"].ToString()) ?? 0;
                    item.HASHIRA_TEI_PLATE_HOKYO_FLG = this.convertBool(dr["定着プレート補強筋フラグ"].ToString()) ?? false;
                    item.HASHIRA_PLATE_ZAI_CHIKAN_FLG = this.convertBool(dr["柱プレート材種置換"].ToString()) ?? false;
                    // This field has no column in the source table, so every item gets false here
                    // whatever the row holds. The same applies to the other fields assigned plain
                    // constants below.
                    item.HASHIRA_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG = false;
                    item.HASHIRA_KEICHIGAI_ASETSU_FLG = this.convertBool(dr["柱径違いフラグ"].ToString()) ?? false;
                    item.HASHIRA_SAIJO_KANZASHI_CALC_FLG = this.convertBool(dr["柱かんざし筋フラグ"].ToString()) ?? false;
                    item.HASHIRA_HALF_PC_SHIGUCHI_HOOP_PC_SHUKEI_FLG = false;
                    item.HASHIRA_HALF_PC_KANZASHI_PC_SHUKEI_FLG = false;

                    item.KATA_CORNER_TEI_NON_CALC_FLG = this.convertBool(dr["片持コーナー定着フラグ"].ToString()) ?? false;
                    item.GEN_ATSU_BUN_CON_MIKOURYO_FLG = this.convertBool(dr["減厚分コンクリフラグ"].ToString()) ?? false;
                    item.YUKA_GASATSU_FLG = this.convertBool(dr["床ガス圧接指示"].ToString()) ?? false;
                    // Each gas pressure-welding diameter defaults to 19, which is independent of
                    // the matching flag on the line above. A diameter is filled even when its flag
                    // is false.
                    item.YUKA_GASATSU_KEI = this.convertInt(dr["床ガス圧接径"].ToString()) ?? 19;
                    item.SOBAN_GASATSU_FLG = this.convertBool(dr["礎版ガス圧接指示"].ToString()) ?? false;
                    item.SOBAN_GASATSU_KEI = this.convertInt(dr["礎版ガス圧接径"].ToString()) ?? 19;
                    item.RBARI_RYOGAWA_TGT_TYPE = this.convertInt(dr["連続梁両側継手判断"].ToString()) ?? 0;
                    item.CUTOFF_YOT_AUTO_CALC_FLG = this.convertBool(dr["カットオフ余長プラス"].ToString()) ?? false;
                    // These two fields use non-zero integer defaults, 2 and 8, unlike most int
                    // settings in this method, which default to 0.
                    item.HARI_HIPARI_TEKIN_TEI_TYPE = this.convertInt(dr["Ｈ22梁定着フラグ"].ToString()) ?? 2;
                    item.HARI_HIPARI_TEKIN_TEI_YOT = this.convertInt(dr["Ｈ22梁余長"].ToString()) ?? 8;
                    item.L2_IGAI_HASHIRA_HABA_KASAN_FLG = this.convertBool(dr["L2以外柱巾加算対象"].ToString()) ?? false;
                    item.TEI_PLATE_ZAI_CHIKAN_FLG = this.convertBool(dr["梁プレート材種置換"].ToString()) ?? false;
                    item.HARI_KIKAISHIKI_TGT_ZAI_CHIKAN_FLG = false;
                    item.HARI_TEI_KASAN_FLG = this.convertBool(dr["梁定着計算加算フラグ"].ToString()) ?? false;

                    // The default here is 1, not 0. An empty cell therefore produces a different
                    // setting than an explicit 0 would.
                    item.KBARI_HANCHI_LEN_CALC_TYPE = this.convertInt(dr["基礎梁ハンチ長フラグ"].ToString()) ?? 1;
                    item.SLEEVE_TATEKIN_MASHI_KASAN_FLG = this.convertBool(dr["スリーブ縦筋増打加算指示"].ToString()) ?? false;
                    item.HARI_HALF_PC_SHUKIN_UWA_PC_SHUKEI_FLG = false;
                    item.HARI_HALF_PC_ST_PC_SHUKEI_FLG = false;
                    item.HARI_HALF_PC_NIDANUKE_PC_SHUKEI_FLG = false;

                    item.KABE_TOME_CALC_FLG = this.convertBool(dr["壁止め型枠算出"].ToString()) ?? false;
                    item.KABE_KAIKO_YOKOKIN_GEN_TGT_HIKASAN_FLG = this.convertBool(dr["壁開口横主筋継手"].ToString()) ?? false;
                    item.SLIT_M_CALC_KAIKO_JOIN_NASHI_MINUS_FLG = this.convertBool(dr["壁スリット開口Ｘ"].ToString()) ?? false;
                    item.TATEKIN_SHIJI_TTHOKYO_CALC_TYPE = this.convertInt(dr["壁指示縦補強判断"].ToString()) ?? 0;
                    item.SLIT_HOKYO_AUTO_CALC_FLG = this.convertBool(dr["スリット自動計算フラグ"].ToString()) ?? false;
                    item.SLIT_HOKYO_SHUKIN_TEI_MINUS_FLG = this.convertBool(dr["スリット定着減フラグ"].ToString()) ?? false;
                    item.SLIT_ATSU_AUTO_CALC_TYPE = this.convertInt(dr["スリット厚自動計算フラグ"].ToString()) ?? 0;
                    item.SLIT_ATSU_AUTO_CALC_ATSU = this.convertInt(dr["スリット固定厚"].ToString()) ?? 30;
                    // The _SUIHEI pair reads the very same columns as the two lines above. Both
                    // fields of each pair always receive identical values: for example, a column
                    // value of "1" sets both TYPE fields to 1, and an empty fixed-thickness cell
                    // sets both ATSU fields to 30.
                    item.SLIT_ATSU_AUTO_CALC_TYPE_SUIHEI = this.convertInt(dr["スリット厚自動計算フラグ"].ToString()) ?? 0;
                    item.SLIT_ATSU_AUTO_CALC_ATSU_SUIHEI = this.convertInt(dr["スリット固定厚"].ToString()) ?? 30;
                    item.SLIT_TSUNAGI_FLG = this.convertBool(dr["スリットつなぎフラグ"].ToString()) ?? false;
                    // The trimmed string, or "250" when the helper yields null, is kept only
                    // temporarily. The next line overwrites it with the output of replaceStoL.
                    item.SLIT_TSUNAGI_LEN_SHIKI = this.convertStringAndTrim(dr["スリットつなぎ長さ"].ToString()) ?? "250";
                    // replaceStoL runs after the ?? fallback, so the default "250" passes through
                    // it just as a stored value does.
                    item.SLIT_TSUNAGI_LEN_SHIKI = this.replaceStoL(item.SLIT_TSUNAGI_LEN_SHIKI);
                    item.KAIKO_SLIT_HOKYO_CALC_FLG = this.convertBool(dr["開口スリット鉄筋計算フラグ"].ToString()) ?? false;
                    item.KAIKO_CAP_CALC_FLG = this.convertBool(dr["開口キャップ筋フラグ"].ToString()) ?? false;
                    item.KABE_GASATSU_FLG = this.convertBool(dr["壁ガス圧接指示"].ToString()) ?? false;
                    item.KABE_GASATSU_KEI = this.convertInt(dr["壁ガス圧接径"].ToString()) ?? 19;
                    item.CHIKAKABE_GASATSU_FLG = this.convertBool(dr["地下壁ガス圧接指示"].ToString()) ?? false;
                    item.CHIKAKABE_GASATSU_KEI = this.convertInt(dr["地下壁ガス圧接径"].ToString()) ?? 19;
                    item.TATEKIN_KAIKO_GASATSU_MINUS_FLG = this.convertBool(dr["壁ガス圧接開口減指示縦"].ToString()) ?? false;
                    item.YOKOKIN_KAIKO_GASATSU_MINUS_FLG = this.convertBool(dr["壁ガス圧接開口減指示横"].ToString()) ?? false;
                    item.KABE_HALF_PC_TEKIN_PC_SHUKEI_FLG = false;

                    // The two groups below share one shape: end size 1000, pitch 3000, auto flag
                    // false, end-add type 1 and count 2 when their columns are empty.
                    item.TEKIN_KADAI_TAN_SUNPO = this.convertInt(dr["鉄筋架台端部寸法"].ToString()) ?? 1000;
                    item.TEKIN_KADAI_KANKAKU_PITCH = this.convertInt(dr["鉄筋架台間隔ピッチ"].ToString()) ?? 3000;
                    item.TEKIN_KADAI_AUTO_CALC_FLG = this.convertBool(dr["鉄筋架台自動計算"].ToString()) ?? false;
                    item.TEKIN_KADAI_AUTO_CALC_TYPE = this.convertInt(dr["鉄筋架台端部加算指示"].ToString()) ?? 1;
                    item.TEKIN_KADAI_DAISU = this.convertInt(dr["鉄筋架台台数"].ToString()) ?? 2;
                    item.KANZASHI_TAN_SUNPO = this.convertInt(dr["かんざし筋端部寸法"].ToString()) ?? 1000;
                    item.KANZASHI_KANKAKU_PITCH = this.convertInt(dr["かんざし筋間隔ピッチ"].ToString()) ?? 3000;
                    item.KANZASHI_AUTO_CALC_FLG = this.convertBool(dr["かんざし筋自動計算"].ToString()) ?? false;
                    item.KANZASHI_AUTO_CALC_TYPE = this.convertInt(dr["かんざし筋端部加算指示"].ToString()) ?? 1;
                    item.KANZASHI_DAISU = this.convertInt(dr["かんざし筋台数"].ToString()) ?? 2;

                    item.KOSHO_WAKU_BORDER = this.convertInt(dr["高所型枠ボーダー"].ToString()) ?? 3800;
                    item.TOPCON_ATSU = this.convertInt(dr["トップコン厚"].ToString()) ?? 180;
                    // Unlike the neighbouring numeric fields, this code is kept as a trimmed
                    // string, and its fallback is the string "3", not a number.
                    item.HAKO_HANCHI_ZAI_CD = this.convertStringAndTrim(dr["箱ハンチ材種"].ToString()) ?? "3";
                    item.HAKO_HANCHI_KEI = this.convertInt(dr["箱ハンチ径"].ToString()) ?? 13;
                    item.HAKO_HANCHI_HON = this.convertInt(dr["箱ハンチ本数"].ToString()) ?? 2;

                    // There are seven numbered triples of thickness, reduction and KAKARI.
                    // Thickness and reduction always default to 0, while the KAKARI defaults run
                    // 0, 50, 30, 50, 30, 50, 0 for groups one to seven.
                    item.OMNIA_ATSU_1 = this.convertInt(dr["オムニア厚１"].ToString()) ?? 0;
                    item.GEN_ATSU_1 = this.convertInt(dr["減厚分１"].ToString()) ?? 0;
                    item.KAKARI_1 = this.convertInt(dr["かかり代１"].ToString()) ?? 0;
                    item.OMNIA_ATSU_2 = this.convertInt(dr["オムニア厚２"].ToString()) ?? 0;
                    item.GEN_ATSU_2 = this.convertInt(dr["減厚分２"].ToString()) ?? 0;
                    item.KAKARI_2 = this.convertInt(dr["かかり代２"].ToString()) ?? 50;
                    item.OMNIA_ATSU_3 = this.convertInt(dr["オムニア厚３"].ToString()) ?? 0;
                    item.GEN_ATSU_3 = this.convertInt(dr["減厚分３"].ToString()) ?? 0;
                    item.KAKARI_3 = this.convertInt(dr["かかり代３"].ToString()) ?? 30;
                    item.OMNIA_ATSU_4 = this.convertInt(dr["オムニア厚４"].ToString()) ?? 0;
                    item.GEN_ATSU_4 = this.convertInt(dr["減厚分４"].ToString()) ?? 0;
                    item.KAKARI_4 = this.convertInt(dr["かかり代４"].ToString()) ?? 50;
                    item.OMNIA_ATSU_5 = this.convertInt(dr["オムニア厚５"].ToString()) ?? 0;
                    item.GEN_ATSU_5 = this.convertInt(dr["減厚分５"].ToString()) ?? 0;
                    item.KAKARI_5 = this.convertInt(dr["かかり代５"].ToString()) ?? 30;
                    item.OMNIA_ATSU_6 = this.convertInt(dr["オムニア厚６"].ToString()) ?? 0;
                    item.GEN_ATSU_6 = this.convertInt(dr["減厚分６"].ToString()) ?? 0;
                    item.KAKARI_6 = this.convertInt(dr["かかり代６"].ToString()) ?? 50;
                    item.OMNIA_ATSU_7 = this.convertInt(dr["オムニア厚７"].ToString()) ?? 0;
                    item.GEN_ATSU_7 = this.convertInt(dr["減厚分７"].ToString()) ?? 0;
                    item.KAKARI_7 = this.convertInt(dr["かかり代７"].ToString()) ?? 0;
                    item.HASHIRA_HOOP_HARI_ST_KIKAISHIKI_TGTB_CHOSEI_FLG = false;
                    // Every D_ and T_ coupler length is set to 0, since the source table has no
                    // columns for them. Items from this conversion never carry coupler lengths.
                    item.D_6_COUPLER_LEN = 0;
                    item.D_9_COUPLER_LEN = 0;
                    item.D_10_COUPLER_LEN = 0;
                    item.D_13_COUPLER_LEN = 0;
                    item.D_16_COUPLER_LEN = 0;
                    item.D_19_COUPLER_LEN = 0;
                    item.D_22_COUPLER_LEN = 0;
                    item.D_25_COUPLER_LEN = 0;
                    item.D_28_COUPLER_LEN = 0;
                    item.D_29_COUPLER_LEN = 0;
                    item.D_32_COUPLER_LEN = 0;
                    item.D_35_COUPLER_LEN = 0;
                    item.D_38_COUPLER_LEN = 0;
                    item.D_41_COUPLER_LEN = 0;
                    item.D_51_COUPLER_LEN = 0;
                    item.T_6_COUPLER_LEN = 0;
                    item.T_8_COUPLER_LEN = 0;
                    item.T_9_COUPLER_LEN = 0;
                    item.T_10_COUPLER_LEN = 0;
                    item.T_12_COUPLER_LEN = 0;
                    item.T_13_COUPLER_LEN = 0;
                    item.T_14_COUPLER_LEN = 0;
                    item.T_16_COUPLER_LEN = 0;
                    item.T_18_COUPLER_LEN = 0;
                    item.T_19_COUPLER_LEN = 0;
                    item.T_20_COUPLER_LEN = 0;
                    item.T_22_COUPLER_LEN = 0;
                    item.T_25_COUPLER_LEN = 0;
                    item.T_28_COUPLER_LEN = 0;
                    item.T_29_COUPLER_LEN = 0;
                    item.T_30_COUPLER_LEN = 0;
                    item.T_32_COUPLER_LEN = 0;
                    item.T_35_COUPLER_LEN = 0;
                    item.T_36_COUPLER_LEN = 0;
                    item.T_38_COUPLER_LEN = 0;
                    item.T_40_COUPLER_LEN = 0;
                    item.T_41_COUPLER_LEN = 0;
                    item.T_43_COUPLER_LEN = 0;
                    item.T_50_COUPLER_LEN = 0;
                    item.T_51_COUPLER_LEN = 0;
                    item.T_57_COUPLER_LEN = 0;
                    // These two flags are among the few in this tail section that are read from
                    // the row. The fields after them are fixed constants again.
                    item.YUKA_HABADOME_HON_KASAN_FLG = this.convertBool(dr["床巾止筋切上プラス1フラグ"].ToString()) ?? false;
                    item.KABE_HABADOME_HON_KASAN_FLG = this.convertBool(dr["壁巾止筋切上プラス1フラグ"].ToString()) ?? false;
                    // Every item gets 1000 here, and the two HARI_TAN fields get false and 0, none
                    // of them read from the row.
                    item.YUKA_TEI_SHIJI_YOT = 1000;
                    item.HARI_TAN_OKIKAE_FLG = false;
                    item.HARI_TAN_TGT_KASHO_KASAN_TYPE = 0;

                    // flg1 and flg2 belong to the instance, not to the item, and each row
                    // overwrites them. After the loop they hold the last row's values. If the
                    // table is missing or empty, they keep whatever they held before this call.
                    this.flg1 = this.convertBool(dr["Ｈ22礎版下定着フラグ床資料"].ToString()) ?? false;

                    this.flg2 = this.convertBool(dr["Ｈ22片持スラブ上定着フラグ床資料"].ToString()) ?? false;

                    // The item is added only after all its fields are set, so KeisanJoken keeps
                    // the same order as the table rows.
                    this.KeisanJoken.Add(item);
                }

            }
        }

    }
}
