/*
 * Converts the old-format sheets held in dsOldData into the RCV9 record lists: beam grid lines,
 * beam take-off rows and beam sleeves from the 梁拾い sheet, and sleeve symbol definitions from the
 * スリーブリスト sheet. The 梁拾い rows are read in order as a flat hierarchy. A row whose Ｔ column is "T"
 * opens a grid-line record, and each later non-T row becomes a take-off record that carries that
 * grid line's key. The take-off row's ten sleeve symbol columns are then collapsed into one sleeve
 * record per distinct symbol. Row order in the sheet therefore decides parentage, and every record
 * is created with UPDATE_CD "I" and a null SEQ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using static K_RC_COMMON_LIB.Constant.RcDBValueConstant;

namespace K_RC_SERVER.OtherDataBase
{
    /// <summary>
    /// CAD9（TARANCE古）データディクショナリ：３（データ変換処理）
    /// </summary>
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// [梁：通芯関連情報] V8--> RCV9変換
        /// [梁：ヒロイ代入] V8--> RCV9変換
        /// [梁：スリーブ] V8--> RCV9変換
        /// </summary>
        private void CONVERT_DAT_HARI_TORI_HIROI_SLEEVE()
        {
            /***********************・[梁：通芯関連情報]の移送 ****************************/
            HariToriInfo = new List<UdtHariToriInfo>();
            // The three lists are replaced before the sheet check, so if the 梁拾い sheet is missing
            // they end up empty rather than null or holding results from an earlier run.
            HariHiroi = new List<UdtHariHiroi>();
            HariSleeve = new List<UdtHariSleeve>();
            string strSheetName = "梁拾い";
            // Without the 梁拾い table nothing more happens, and the three lists stay empty.
            if (dsOldData.Tables.Contains(strSheetName))
            {
                // A toriKey of 0 means no grid-line row has been seen yet, so take-off rows before
                // the first T row are dropped by the else-if below. A T row whose キー converts to 0
                // makes the following rows drop in the same way.
                int? toriKey = 0;
                // Holds the キー of the current take-off row, so that its sleeve records can point
                // back to it. It is reset on each T row and then overwritten by each take-off row.
                int? hiroiKey = 0;

                // 最大階を保持する
                string maxKai = string.Empty;

                // Refers to the most recent grid-line record. Take-off and sleeve records copy its
                // INPUT_KBN, so a T row must be read before its children; this initial empty
                // instance is replaced at the first T row.
                var oldInput = new UdtHariToriInfo();

                // CAD古の旧RC梁伏図シートのＴ１・部位列にTが条の場合、データを入力する。
                foreach (DataRow rw in dsOldData.Tables[strSheetName].Rows)
                {
                    // A null from convertStringAndTrim becomes a single space, so Ｔ and 部位 are
                    // never null when they are concatenated for the deleted-row test.
                    var t = (convertStringAndTrim(rw["Ｔ"].ToString()) ?? " ");
                    // The deleted-row test looks at the first two characters of Ｔ followed by 部位.
                    // A Ｔ of "**" is dropped, and so is a Ｔ of "*" with a 部位 starting with "*",
                    // while a blank Ｔ (" ") followed by "**" is not.
                    var buiMoji = (convertStringAndTrim(rw["部位"].ToString()) ?? " ");

                    // 削除行はグリッドの内容がおかしくなるので除外しました。2015/07/09
                    if ((t + buiMoji).Substring(0, 2) == "**") continue;

                    // A "T" row opens a new grid line, and every non-T row after it belongs to
                    // that grid line until the next "T" row.
                    if (t == "T")
                    {
                        // This becomes the TORI_KEY shared by this grid line and all of its
                        // take-off and sleeve records. hiroiKey goes back to 0 until the first
                        // child row sets it.
                        toriKey = convertInt(rw["キー"].ToString());
                        hiroiKey = 0;
                        // A new instance is needed for each T row because the previous one is
                        // already in HariToriInfo. Reusing it would overwrite that stored record.
                        oldInput = new UdtHariToriInfo();

                        oldInput.UPDATE_CD = "I";
                        oldInput.TORI_KEY = toriKey;

                        // 【新仕様：通芯毎の表示順を保持】 20151215
                        // 旧は、＃キー順で表示されます
                        oldInput.HYOJI_JUN = toriKey;

                        oldInput.ROW_COLOR = convertInt(rw["行色属性"].ToString());
                        // Only a row colour equal to Red gives INPUT_KBN "2". Any other value,
                        // including an unparsable one, gives "1", and this value is later copied
                        // to the child rows.
                        if (oldInput.ROW_COLOR == Red)
                        {
                            oldInput.INPUT_KBN = "2";
                        }
                        else
                        {
                            oldInput.INPUT_KBN = "1";
                        }

                        oldInput.KUTAI_KBN_CD = convertInt(rw["躯体区分"].ToString());
                        // Keeps this grid line's 階１ (trimmed) so that the take-off rows under it
                        // can compare it with "F" when deciding the 集計階 override.
                        maxKai = convertStringAndTrim(rw["階１"].ToString());
                        oldInput.KAI_CD_S = maxKai;
                        oldInput.KAI_CD_E = convertStringAndTrim(rw["階２"].ToString());
                        // 部位 is padded on the right to at least two characters before 記号 is
                        // appended; for example, "G" and "1" give "G 1", while a longer 部位 is not
                        // cut. The ?? applies to the whole concatenation, which is never null.
                        oldInput.TORI_NM = (convertString(rw["部位"].ToString()) ?? string.Empty).PadRight(2)
                                           + convertString(rw["記号"].ToString()) ?? string.Empty;
                        oldInput.TORI_BAISU = convertInt(rw["通り倍数"].ToString());

                        // ［梁通芯］集計階
                        oldInput.SHUKEI_KAI_CD = convertStringAndTrim(rw["集計階"].ToString());
                        // スパン長の指定
                        oldInput.SPAN = convertInt(rw["スパン長"].ToString());
                        if(convertStringAndTrim(rw["梁間柱巾指示"].ToString()) == null)
                        {
                            oldInput.HARI_MAHASHIRA_HABA_SUNPO = convertInt(rw["梁間柱巾記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある梁記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldInput.HARI_MAHASHIRA_HABA_SUNPO = null;
                        }
                        // スラブ取合
                        oldInput.SLAB_TORIAI_KBN = convertStringAndTrim(rw["スラブ取合"].ToString());
                        // checkKigoNum decides how the スラブ記号厚 cell is read. When it is true the
                        // cell is kept as the symbol text; otherwise it is parsed as a thickness.
                        // The other field of the pair is always set to null.
                        if (checkKigoNum(rw["スラブ記号厚"].ToString()))
                        {
                            oldInput.YUKA_KIGO = convertStringAndTrim(rw["スラブ記号厚"].ToString());
                            oldInput.YUKAATSU = null;
                        }
                        else
                        {
                            oldInput.YUKA_KIGO = null;
                            oldInput.YUKAATSU = convertInt(rw["スラブ記号厚"].ToString());
                        }

                        // 礎版取合
                        oldInput.SOBAN_TORIAI_KBN = convertStringAndTrim(rw["礎版取合"].ToString());
                        // 礎版記号厚 is split the same way: either SOBAN_KIGO holds the text or
                        // SOBAN_ATSU holds the parsed number, and the other is null.
                        if (checkKigoNum(rw["礎版記号厚"].ToString()))
                        {
                            oldInput.SOBAN_KIGO = convertStringAndTrim(rw["礎版記号厚"].ToString());
                            oldInput.SOBAN_ATSU = null;
                        }
                        else
                        {
                            oldInput.SOBAN_KIGO = null;
                            oldInput.SOBAN_ATSU = convertInt(rw["礎版記号厚"].ToString());
                        }

                        // 左端：寸法変換
                        oldInput.HIDARI_H = convertInt(rw["左端Ｈ"].ToString()) * 10;
                        oldInput.HIDARI_I = convertInt(rw["左端Ｉ"].ToString());
                        oldInput.HIDARI_J = convertInt(rw["左端Ｊ"].ToString()) * 10;
                        oldInput.HIDARI_K = convertInt(rw["左端Ｋ"].ToString());
                        // 右端：寸法変換
                        oldInput.MIGI_H = convertInt(rw["右端Ｈ"].ToString()) * 10;
                        oldInput.MIGI_I = convertInt(rw["右端Ｉ"].ToString());
                        oldInput.MIGI_J = convertInt(rw["右端Ｊ"].ToString()) * 10;
                        oldInput.MIGI_K = convertInt(rw["右端Ｋ"].ToString());

                        // 左端部指示 左端部記号寸法
                        if (convertStringAndTrim(rw["左端部指示"].ToString()) == null)
                        {
                            oldInput.HIDARI_SUNPO = convertInt(rw["左端部記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある梁記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldInput.HIDARI_SUNPO = null;
                        }
                        // 右端部指示 右端部記号寸法
                        if (convertStringAndTrim(rw["右端部指示"].ToString()) == null)
                        {
                            oldInput.MIGI_SUNPO = convertInt(rw["右端部記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある梁記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldInput.MIGI_SUNPO = null;
                        }
                        oldInput.SAIJO_PLATE_SHIJI = convertStringAndTrim(rw["プレ最上階指示"].ToString());

                        // ［梁通芯］メモ
                        oldInput.MEMO = null;

                        // ［梁通芯］SEQ
                        oldInput.SEQ = null;

                        // The grid-line record is added at once. Take-off rows that follow only
                        // read oldInput and never change it.
                        HariToriInfo.Add(oldInput);
                    }
                    // CAD古の旧RC梁伏図シートのＴ１・部位列にTが条以外で、通芯キーが0以外(旧nil相当の場合)にヒロイデータを入力する。
                    else if (toriKey != 0)
                    {
                        // キー:cells("@h,Key").value
                        hiroiKey = convertInt(rw["キー"].ToString());

                        // 梁ヒロイ代入の情報をまとめて適切に格納する処理
                        var oldHiroiData = new UdtHariHiroi();
                        // Each take-off row is linked to its grid line by the TORI_KEY of the last
                        // T row and identified within it by its own キー, which also becomes its
                        // display order.
                        oldHiroiData.UPDATE_CD = "I";
                        oldHiroiData.TORI_KEY = toriKey;
                        oldHiroiData.HIROI_KEY = hiroiKey;

                        // 【新仕様：通芯毎の表示順を保持】 20151215
                        // 旧は、＃キー順で表示されます
                        oldHiroiData.HYOJI_JUN = hiroiKey;

                        // INPUT_KBN comes from the parent grid line's row colour, while ROW_COLOR
                        // is taken from this row's own 行色属性. The two may therefore disagree.
                        oldHiroiData.INPUT_KBN = oldInput.INPUT_KBN;
                        oldHiroiData.ROW_COLOR = convertInt(rw["行色属性"].ToString());
                        oldHiroiData.KUTAI_KBN_CD = convertInt(rw["躯体区分"].ToString());
                        oldHiroiData.BUI_MOJI = convertStringAndTrim(rw["部位"].ToString());
                        oldHiroiData.KIGO = convertStringAndTrim(rw["記号"].ToString());
                        oldHiroiData.HARI_SU = convertInt(rw["梁数"].ToString());

                        // As on grid-line rows, a non-empty 指示 cell makes the matching 記号寸法 field
                        // null. Only an empty 指示 lets the number through, and the 梁間柱巾 and 右端部
                        // pairs below work the same way.
                        if (convertStringAndTrim(rw["左端部指示"].ToString()) == null)
                        {
                            oldHiroiData.HIDARI_SUNPO = convertInt(rw["左端部記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある左端部記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldHiroiData.HIDARI_SUNPO = null;
                        }

                        oldHiroiData.SPAN = convertInt(rw["スパン長"].ToString());

                        if (convertStringAndTrim(rw["梁間柱巾指示"].ToString()) == null)
                        {
                            oldHiroiData.HARI_MAHASHIRA_HABA_SUNPO = convertInt(rw["梁間柱巾記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある梁間柱幅記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldHiroiData.HARI_MAHASHIRA_HABA_SUNPO = null;
                        }

                        if (convertStringAndTrim(rw["右端部指示"].ToString()) == null)
                        {
                            oldHiroiData.MIGI_SUNPO = convertInt(rw["右端部記号寸法"].ToString());
                        }
                        else
                        {
                            // 存在する場合には、オリジナルの位置にある右端部記号寸法は使用しないので、nullを入力するように変更2015/07/09
                            oldHiroiData.MIGI_SUNPO = null;
                        }

                        // スラブ取合
                        oldHiroiData.SLAB_TORIAI_KBN = convertStringAndTrim(rw["スラブ取合"].ToString());

                        // Slab and footing symbol-or-thickness cells are split exactly as on
                        // grid-line rows, so only one field of each pair is filled.
                        if (checkKigoNum(rw["スラブ記号厚"].ToString()))
                        {
                            oldHiroiData.YUKA_KIGO = convertStringAndTrim(rw["スラブ記号厚"].ToString());
                            oldHiroiData.YUKAATSU = null;
                        }
                        else
                        {
                            oldHiroiData.YUKA_KIGO = null;
                            oldHiroiData.YUKAATSU = convertInt(rw["スラブ記号厚"].ToString());
                        }

                        // 礎版取合
                        oldHiroiData.SOBAN_TORIAI_KBN = convertStringAndTrim(rw["礎版取合"].ToString());
                        if (checkKigoNum(rw["礎版記号厚"].ToString()))
                        {
                            oldHiroiData.SOBAN_KIGO = convertStringAndTrim(rw["礎版記号厚"].ToString());
                            oldHiroiData.SOBAN_ATSU = null;
                        }
                        else
                        {
                            oldHiroiData.SOBAN_KIGO = null;
                            oldHiroiData.SOBAN_ATSU = convertInt(rw["礎版記号厚"].ToString());
                        }

                        // リスト指示
                        oldHiroiData.LIST_KBN = convertStringAndTrim(rw["リスト指示"].ToString());
                        // アンカー指示
                        oldHiroiData.ANCHOR_KBN = convertStringAndTrim(rw["アンカー指示"].ToString());

                        // 左端：寸法変換
                        oldHiroiData.HIDARI_KBN = convertStringAndTrim(rw["端部タイプ左"].ToString());
                        oldHiroiData.HIDARI_H = convertInt(rw["左端Ｈ"].ToString()) * 10;
                        oldHiroiData.HIDARI_I = convertInt(rw["左端Ｉ"].ToString());
                        oldHiroiData.HIDARI_J = convertInt(rw["左端Ｊ"].ToString()) * 10;
                        oldHiroiData.HIDARI_K = convertInt(rw["左端Ｋ"].ToString());

                        // 右端：寸法変換
                        oldHiroiData.MIGI_KBN = convertStringAndTrim(rw["端部タイプ右"].ToString());
                        oldHiroiData.MIGI_H = convertInt(rw["右端Ｈ"].ToString()) * 10;
                        oldHiroiData.MIGI_I = convertInt(rw["右端Ｉ"].ToString());
                        oldHiroiData.MIGI_J = convertInt(rw["右端Ｊ"].ToString()) * 10;
                        oldHiroiData.MIGI_K = convertInt(rw["右端Ｋ"].ToString());

                        // 型枠
                        oldHiroiData.KATASHU_CD_SOKUMEN_1 = convertStringAndTrim(rw["型枠側面①"].ToString());
                        oldHiroiData.KATASHU_CD_SOKUMEN_2 = convertStringAndTrim(rw["型枠側面②"].ToString());
                        oldHiroiData.KATASHU_CD_SOKO = convertStringAndTrim(rw["型枠底"].ToString());
                        oldHiroiData.KATASHU_CD_HIDARI_KOGUCHI_KISO = convertStringAndTrim(rw["左基礎小口種別"].ToString());
                        oldHiroiData.KATASHU_CD_HIDARI_KOGUCHI_HASHIRA = convertStringAndTrim(rw["左柱梁小口種別"].ToString());
                        oldHiroiData.BUI_MOJI_HIDARI_KOGUCHI_GEN = convertStringAndTrim(rw["左減分小口種別"].ToString());
                        // The 接続区分 columns are parsed as integers, while the 小口種別 and ＰＣ columns
                        // beside them stay as trimmed text.
                        oldHiroiData.KUTAI_KBN_CD_HIDARI_KISO = convertInt(rw["基礎接続区分左"].ToString());
                        oldHiroiData.KUTAI_KBN_CD_HIDARI_HASHIRA = convertInt(rw["柱梁接続区分左"].ToString());
                        oldHiroiData.PC_KBN_HIDARI = convertStringAndTrim(rw["柱梁接続ＰＣ左"].ToString());
                        oldHiroiData.KATASHU_CD_MIGI_KOGUCHI_KISO = convertStringAndTrim(rw["右基礎小口種別"].ToString());
                        oldHiroiData.KATASHU_CD_MIGI_KOGUCHI_HASHIRA = convertStringAndTrim(rw["右柱梁小口種別"].ToString());
                        oldHiroiData.BUI_MOJI_MIGI_KOGUCHI_GEN = convertStringAndTrim(rw["右減分小口種別"].ToString());
                        oldHiroiData.KUTAI_KBN_CD_MIGI_KISO = convertInt(rw["基礎接続区分右"].ToString());
                        oldHiroiData.KUTAI_KBN_CD_MIGI_HASHIRA = convertInt(rw["柱梁接続区分右"].ToString());
                        oldHiroiData.PC_KBN_MIGI = convertStringAndTrim(rw["柱梁接続ＰＣ右"].ToString());

                        // カットオフ筋
                        oldHiroiData.CUTOFF_HIDARI_UE = convertStringAndTrim(rw["カットオフ左上"].ToString());
                        // Each cutoff and extra-length value is trimmed first and then passed
                        // through replaceStoL, and the stored value is the output of replaceStoL.
                        // The other seven cutoff fields use the same two steps.
                        oldHiroiData.CUTOFF_HIDARI_UE = replaceStoL(oldHiroiData.CUTOFF_HIDARI_UE);
                        oldHiroiData.CUTOFF_YOT_HIDARI_UE = convertStringAndTrim(rw["カットオフ余長左上"].ToString());
                        oldHiroiData.CUTOFF_YOT_HIDARI_UE = replaceStoL(oldHiroiData.CUTOFF_YOT_HIDARI_UE);
                        oldHiroiData.CUTOFF_HIDARI_SHITA = convertStringAndTrim(rw["カットオフ左下"].ToString());
                        oldHiroiData.CUTOFF_HIDARI_SHITA = replaceStoL(oldHiroiData.CUTOFF_HIDARI_SHITA);
                        oldHiroiData.CUTOFF_YOT_HIDARI_SHITA = convertStringAndTrim(rw["カットオフ余長左下"].ToString());
                        oldHiroiData.CUTOFF_YOT_HIDARI_SHITA = replaceStoL(oldHiroiData.CUTOFF_YOT_HIDARI_SHITA);
                        oldHiroiData.CUTOFF_MIGI_UE = convertStringAndTrim(rw["カットオフ右上"].ToString());
                        oldHiroiData.CUTOFF_MIGI_UE = replaceStoL(oldHiroiData.CUTOFF_MIGI_UE);
                        oldHiroiData.CUTOFF_YOT_MIGI_UE = convertStringAndTrim(rw["カットオフ余長右上"].ToString());
                        oldHiroiData.CUTOFF_YOT_MIGI_UE = replaceStoL(oldHiroiData.CUTOFF_YOT_MIGI_UE);
                        oldHiroiData.CUTOFF_MIGI_SHITA = convertStringAndTrim(rw["カットオフ右下"].ToString());
                        oldHiroiData.CUTOFF_MIGI_SHITA = replaceStoL(oldHiroiData.CUTOFF_MIGI_SHITA);
                        oldHiroiData.CUTOFF_YOT_MIGI_SHITA = convertStringAndTrim(rw["カットオフ余長右下"].ToString());
                        oldHiroiData.CUTOFF_YOT_MIGI_SHITA = replaceStoL(oldHiroiData.CUTOFF_YOT_MIGI_SHITA);

                        // プレ
                        oldHiroiData.PLATE_SHIJI_HIDARI_UWA_1 = convertStringAndTrim(rw["プレ左上"].ToString());
                        // The unnumbered プレ columns map to the _1 fields and the ２ and ３ columns
                        // to _2 and _3. The lower side is assigned in reverse order, but the
                        // mapping is the same.
                        oldHiroiData.PLATE_SHIJI_HIDARI_UWA_2 = convertStringAndTrim(rw["プレ左上２"].ToString());
                        oldHiroiData.PLATE_SHIJI_HIDARI_UWA_3 = convertStringAndTrim(rw["プレ左上３"].ToString());
                        oldHiroiData.PLATE_SHIJI_HIDARI_SHITA_3 = convertStringAndTrim(rw["プレ左下３"].ToString());
                        oldHiroiData.PLATE_SHIJI_HIDARI_SHITA_2 = convertStringAndTrim(rw["プレ左下２"].ToString());
                        oldHiroiData.PLATE_SHIJI_HIDARI_SHITA_1 = convertStringAndTrim(rw["プレ左下"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_UWA_1 = convertStringAndTrim(rw["プレ右上"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_UWA_2 = convertStringAndTrim(rw["プレ右上２"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_UWA_3 = convertStringAndTrim(rw["プレ右上３"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_SHITA_3 = convertStringAndTrim(rw["プレ右下３"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_SHITA_2 = convertStringAndTrim(rw["プレ右下２"].ToString());
                        oldHiroiData.PLATE_SHIJI_MIGI_SHITA_1 = convertStringAndTrim(rw["プレ右下"].ToString());
                        oldHiroiData.PLATE_HASHIRA_HARI_HABA_HIDARI = convertInt(rw["プレ柱巾左"].ToString());
                        oldHiroiData.PLATE_HASHIRA_HARI_HABA_MIGI = convertInt(rw["プレ柱巾右"].ToString());
                        oldHiroiData.MASHI_ATSU_HIDARI_JOIN_HASHIRA = convertInt(rw["柱増打厚左"].ToString());
                        oldHiroiData.MASHI_ATSU_MIGI_JOIN_HASHIRA = convertInt(rw["柱増打厚右"].ToString());

                        // TOPコン厚
                        oldHiroiData.TOPCON_ATSU = convertInt(rw["トップコン厚"].ToString());

                        // ジョイント部巾
                        oldHiroiData.JOINT_HABA_1 = convertInt(rw["ジョイント巾１"].ToString());
                        oldHiroiData.JOINT_HABA_2 = convertInt(rw["ジョイント巾２"].ToString());

                        // PCスラブ厚
                        if (checkKigoNum(rw["ハーフPC用スラブ記号厚左"].ToString()))
                        {
                            // The half-PC slab cells for the left and right sides use the same
                            // split as スラブ記号厚: symbol text with a null thickness, or a parsed
                            // thickness with a null symbol.
                            oldHiroiData.PC_YUKA_KIGO_HIDARI = convertStringAndTrim(rw["ハーフPC用スラブ記号厚左"].ToString());
                            oldHiroiData.PC_YUKA_ATSU_HIDARI = null;
                        }
                        else
                        {
                            oldHiroiData.PC_YUKA_KIGO_HIDARI = null;
                            oldHiroiData.PC_YUKA_ATSU_HIDARI = convertInt(rw["ハーフPC用スラブ記号厚左"].ToString());
                        }
                        if (checkKigoNum(rw["ハーフPC用スラブ記号厚右"].ToString()))
                        {
                            oldHiroiData.PC_YUKA_KIGO_MIGI = convertStringAndTrim(rw["ハーフPC用スラブ記号厚右"].ToString());
                            oldHiroiData.PC_YUKA_ATSU_MIGI = null;
                        }
                        else
                        {
                            oldHiroiData.PC_YUKA_KIGO_MIGI = null;
                            oldHiroiData.PC_YUKA_ATSU_MIGI = convertInt(rw["ハーフPC用スラブ記号厚右"].ToString());
                        }

                        // PC接合部
                        oldHiroiData.PC_JOIN_BUI_MOJI_HIDARI = convertStringAndTrim(rw["ＰＣ部位左"].ToString());
                        oldHiroiData.PC_JOIN_KIGO_HIDARI = convertStringAndTrim(rw["ＰＣ記号左"].ToString());
                        oldHiroiData.PC_JOIN_BUI_MOJI_MIGI = convertStringAndTrim(rw["ＰＣ部位右"].ToString());
                        oldHiroiData.PC_JOIN_KIGO_MIGI = convertStringAndTrim(rw["ＰＣ記号右"].ToString());
                        // 高所分（側面）
                        oldHiroiData.KOSHO_BUN_SOKUMEN_LEN = convertInt(rw["高所分側面長さ"].ToString());
                        oldHiroiData.KOSHO_BUN_SOKUMEN_ATSU = convertInt(rw["高所分側面厚"].ToString());
                        // 高所分（底）
                        oldHiroiData.KOSHO_BUN_TEIMEN_LEN = convertInt(rw["高所分底長さ"].ToString());
                        oldHiroiData.KOSHO_BUN_TEIMEN_ATSU = convertInt(rw["高所分底厚"].ToString());
                        // フカシ厚
                        oldHiroiData.FUKASHI_ATSU_UE = convertInt(rw["フカシ厚上"].ToString());
                        oldHiroiData.FUKASHI_ATSU_SHITA = convertInt(rw["フカシ厚下"].ToString());
                        oldHiroiData.FUKASHI_ATSU_HIDARI = convertInt(rw["フカシ厚左"].ToString());
                        oldHiroiData.FUKASHI_ATSU_MIGI = convertInt(rw["フカシ厚右"].ToString());

                        // ［梁ヒロイ］集計階
                        oldHiroiData.SHUKEI_KAI_CD = convertStringAndTrim(rw["集計階"].ToString());

                        // flg3の存在有無で処理が変わる

                        //最終階梁はT=F棚にする
                        if (flg3 && maxKai != "F")
                        {
                            // Applies only when flg3 is set and the parent grid line's 階１ is not
                            // "F", which includes a null 階１. A row whose 部位 equals the string form
                            // of BUI_CD.HARI or BUI_CD.KEMPARI then gets 集計階 "F", replacing the
                            // value read from the sheet above.
                            if (oldHiroiData.BUI_MOJI == BUI_CD.HARI.ToString() ||
                                oldHiroiData.BUI_MOJI == BUI_CD.KEMPARI.ToString())
                                oldHiroiData.SHUKEI_KAI_CD = "F";
                        }

                        oldHiroiData.ID = convertInt(rw["ＩＤ"].ToString());

                        // SEQ
                        oldHiroiData.SEQ = null;

                        // The take-off record is added before the sleeve records built from the
                        // same row, and those sleeve records reuse its toriKey and hiroiKey.
                        HariHiroi.Add(oldHiroiData);

                        // 梁スリーブタブの情報を格納します
                        const string sToSleeveKigo = "スリーブ記号１";
                        const string sToSleeveKigo2 = "スリーブ記号２";
                        const string sToSleeveKigo3 = "スリーブ記号３";
                        const string sToSleeveKigo4 = "スリーブ記号４";
                        const string sToSleeveKigo5 = "スリーブ記号５";
                        const string sToSleeveKigo6 = "スリーブ記号６";
                        const string sToSleeveKigo7 = "スリーブ記号７";
                        const string sToSleeveKigo8 = "スリーブ記号８";
                        const string sToSleeveKigo9 = "スリーブ記号９";
                        const string sToSleeveKigo10 = "スリーブ記号１０";

                        // スリーブ記号を追加するList
                        var wList = new List<string>()
                                    {
                                        sToSleeveKigo,
                                        sToSleeveKigo2,
                                        sToSleeveKigo3,
                                        sToSleeveKigo4,
                                        sToSleeveKigo5,
                                        sToSleeveKigo6,
                                        sToSleeveKigo7,
                                        sToSleeveKigo8,
                                        sToSleeveKigo9,
                                        sToSleeveKigo10
                                    };

                        // キー:各スリーブ記号、項目：ランク（登場回数）
                        var wSleeveKigo = new Dictionary<string, int>();
                        // Counts each distinct trimmed symbol across the ten sleeve columns. For
                        // example, S1, S1, S2 and seven empty cells give {S1: 2, S2: 1}.
                        foreach (var key in wList)
                        {
                            string wKigo = convertStringAndTrim(rw[key].ToString());

                            // Empty cells are skipped, so a row with no sleeve symbols adds no
                            // sleeve records.
                            if (wKigo == null) continue;
                            if (wSleeveKigo.ContainsKey(wKigo))
                            {
                                wSleeveKigo[wKigo]++;
                            }
                            else
                            {
                                wSleeveKigo.Add(wKigo, 1);
                            }
                        }

                        // Sleeve numbering restarts at 1 for every take-off row. A sleeve is
                        // therefore identified by TORI_KEY, HIROI_KEY and HARI_SLEEVE_KEY
                        // together.
                        int sleeveKey = 1;
                        // One sleeve record is created for each distinct symbol, numbered in the
                        // order the dictionary enumerates its keys. In the S1/S2 example this
                        // gives two records, not three.
                        foreach (string wKigo in wSleeveKigo.Keys)
                        {
                            var tempSleeve = new UdtHariSleeve();

                            tempSleeve.UPDATE_CD = "I";
                            tempSleeve.TORI_KEY = toriKey;
                            tempSleeve.HIROI_KEY = hiroiKey;
                            // HARI_SLEEVE_KEY and the HYOJI_JUN set just below get the same
                            // number. The post-increment there moves sleeveKey on for the next
                            // symbol.
                            tempSleeve.HARI_SLEEVE_KEY = sleeveKey;

                            // 【新仕様：ﾍｯﾄﾞﾃｰﾌﾞﾙ=>ｽﾘｰﾌﾞﾘｽﾄに表示順を保持】 20151215
                            // 旧は、＃キー順で表示されます
                            tempSleeve.HYOJI_JUN = sleeveKey++;

                            // The input class is inherited from the grid line, and sleeves get no
                            // row colour of their own.
                            tempSleeve.INPUT_KBN = oldInput.INPUT_KBN;
                            tempSleeve.ROW_COLOR = null;
                            tempSleeve.SLEEVE_KIGO = wKigo;
                            // SLEEVE_KASHO is how many of the ten columns held this symbol; for
                            // example, S1 in two columns gives 2.
                            tempSleeve.SLEEVE_KASHO = wSleeveKigo[wKigo];
                            tempSleeve.SEQ = null;

                            HariSleeve.Add(tempSleeve);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// [SLEEVE記号関連：①記号リスト] V8--> RCV9変換
        /// </summary>
        public List<UdtSleeveList> SleeveList { get; private set; }

        /// <summary>
        /// [SLEEVE記号関連：①記号リスト] V8--> RCV9変換
        /// </summary>
        private void CONVERT_DAT_SLEEVE_LIST()
        {
            // Replaced on every call, so the list is empty rather than null when the スリーブリスト sheet
            // is missing.
            SleeveList = new List<UdtSleeveList>();
            string strSheetName = "スリーブリスト";
            if (dsOldData.Tables.Contains(strSheetName))
            {
                // Every row becomes a record. Unlike the 梁拾い conversion, there is no "T" row test
                // and no "**" deleted-row filter here.
                foreach (DataRow rw in dsOldData.Tables[strSheetName].Rows)
                {
                    var temp = new UdtSleeveList();

                    temp.UPDATE_CD = "I";
                    // キー is used both as KEY and, further down, as HYOJI_JUN, so sleeve
                    // definitions keep the key order as their display order.
                    temp.KEY = convertInt(rw["キー"].ToString());

                    temp.SEQ = null;
                    temp.SLEEVE_KIGO = convertStringAndTrim(rw["記号"].ToString());
                    temp.KEIJO_KBN = convertStringAndTrim(rw["形状コード"].ToString());

                    // The 直径, 径, 長さ, 本数 and ピッチ columns are parsed as integers, while the 材種
                    // columns stay as trimmed text codes.
                    temp.CHOKEI = convertInt(rw["直径"].ToString());
                    temp.SHAKIN_ZAI_CD = convertStringAndTrim(rw["斜筋材種"].ToString());
                    temp.SHAKIN_KEI = convertInt(rw["斜筋径"].ToString());
                    temp.SHAKIN_HON = convertInt(rw["斜筋本数"].ToString());
                    temp.TATEKIN_ZAI_CD = convertStringAndTrim(rw["縦筋材種"].ToString());
                    temp.TATEKIN_KEI = convertInt(rw["縦筋径"].ToString());
                    temp.TATEKIN_HON = convertInt(rw["縦筋本数"].ToString());
                    temp.YOKO_ZAI_CD = convertStringAndTrim(rw["横筋材種"].ToString());
                    temp.YOKO_KEI = convertInt(rw["横筋径"].ToString());
                    temp.YOKO_HON = convertInt(rw["横筋本数"].ToString());
                    temp.UE_TATEKIN_ZAI_CD = convertStringAndTrim(rw["上縦筋材種"].ToString());
                    temp.UE_TATEKIN_KEI = convertInt(rw["上縦筋径"].ToString());
                    temp.UE_TATEKIN_LEN = convertInt(rw["上縦筋長さ"].ToString());
                    temp.UE_TATEKIN_HON = convertInt(rw["上縦筋本数"].ToString());
                    temp.UE_TATEKIN_PITCH = convertInt(rw["上縦筋ピッチ"].ToString());
                    temp.SHITA_TATEKIN_ZAI_CD = convertStringAndTrim(rw["下縦筋材種"].ToString());
                    temp.SHITA_TATEKIN_KEI = convertInt(rw["下縦筋径"].ToString());
                    temp.SHITA_TATEKIN_LEN = convertInt(rw["下縦筋長さ"].ToString());
                    temp.SHITA_TATEKIN_HON = convertInt(rw["下縦筋本数"].ToString());
                    temp.SHITA_TATEKIN_PITCH = convertInt(rw["下縦筋ピッチ"].ToString());
                    temp.HOKA_1_ZAI_CD = convertStringAndTrim(rw["他筋１材種"].ToString());
                    temp.HOKA_1_KEI = convertInt(rw["他筋１径"].ToString());
                    temp.HOKA_1_LEN = convertInt(rw["他筋１長さ"].ToString());
                    temp.HOKA_1_HON = convertInt(rw["他筋１本数"].ToString());
                    temp.HOKA_2_ZAI_CD = convertStringAndTrim(rw["他筋２材種"].ToString());
                    temp.HOKA_2_KEI = convertInt(rw["他筋２径"].ToString());
                    temp.HOKA_2_LEN = convertInt(rw["他筋２長さ"].ToString());
                    temp.HOKA_2_HON = convertInt(rw["他筋２本数"].ToString());
                    temp.HOKA_3_ZAI_CD = convertStringAndTrim(rw["他筋３材種"].ToString());
                    temp.HOKA_3_KEI = convertInt(rw["他筋３径"].ToString());
                    temp.HOKA_3_LEN = convertInt(rw["他筋３長さ"].ToString());
                    temp.HOKA_3_HON = convertInt(rw["他筋３本数"].ToString());
                    temp.HOKA_4_ZAI_CD = convertStringAndTrim(rw["他筋４材種"].ToString());
                    temp.HOKA_4_KEI = convertInt(rw["他筋４径"].ToString());
                    temp.HOKA_4_LEN = convertInt(rw["他筋４長さ"].ToString());
                    temp.HOKA_4_HON = convertInt(rw["他筋４本数"].ToString());
                    temp.SHAKIN_TEI_LEN_SHIKI = convertStringAndTrim(rw["斜筋定着長さ"].ToString());
                    // The three length-formula strings for 斜筋定着, 横筋定着 and 継手 are trimmed and then
                    // passed through replaceStoL, just like the cutoff values in the beam take-off
                    // rows.
                    temp.SHAKIN_TEI_LEN_SHIKI = replaceStoL(temp.SHAKIN_TEI_LEN_SHIKI);
                    temp.YOKO_TEI_LEN_SHIKI = convertStringAndTrim(rw["横筋定着長さ"].ToString());
                    temp.YOKO_TEI_LEN_SHIKI = replaceStoL(temp.YOKO_TEI_LEN_SHIKI);
                    temp.TGT_LEN_SHIKI = convertStringAndTrim(rw["継手長さ"].ToString());
                    temp.TGT_LEN_SHIKI = replaceStoL(temp.TGT_LEN_SHIKI);

                    // Row colour is stored as read. No INPUT_KBN is derived from it here, unlike
                    // the grid-line records.
                    temp.ROW_COLOR = convertInt(rw["行色属性"].ToString());
                    temp.SHUKEI_SAKI_GAIKO_CD = convertInt(rw["集計外構"].ToString());
                    temp.HYOJI_JUN = convertInt(rw["キー"].ToString());

                    SleeveList.Add(temp);
                }
            }
        }

        /// <summary>
        /// [床：適用基準] V8保存の項目
        /// </summary>
        public List<UdtYukaKijun> YukaKijun { get; private set; }
    }
}
