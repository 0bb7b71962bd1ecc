/*
 * Converts the rows of the old "壁拾い" table in dsOldData into three new-format lists: wall header
 * records (UdtKabeToriInfo), wall pickup records (UdtKabeHiroi) and wall fitting records
 * (UdtKabeTategu). Rows are read in table order, and the 記号 column together with keys remembered
 * from earlier rows decides what each row becomes. A row with a symbol opens a new header and also
 * yields a pickup record. Later rows without a symbol attach to the latest header and pickup,
 * either as extra pickup records or as fitting records. Parent keys pass down through TORI_KEY,
 * HIROI_KEY and the last header object, so reordering the rows changes the result. Column values
 * go through the shared helpers convertStringAndTrim, convertInt and replaceStoL, and every record
 * built here gets UPDATE_CD "I".
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Data;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// Rebuilds the KabeToriInfo, KabeHiroi and KabeTategu fields from dsOldData and returns
        /// nothing, so callers read those three fields after the call. dsOldData must already hold
        /// the old data set, because its Tables collection is read at once. The whole conversion
        /// lives in this one method, and the column-to-field rules for pickup rows are written out
        /// twice, once per branch. A change to one copy has to be made to the other as well.
        /// </summary>
        private void CONVERT_DAT_KABE_TORI_HIROI_TATEGU()
        {
            // The lists are replaced, not appended to, so each call discards the results of the
            // previous one. If the source table is missing, all three lists are left empty rather
            // than null.
            KabeToriInfo = new List<UdtKabeToriInfo>();
            // Gets one record for every header row and one more for every slit row accepted by the
            // second branch.
            KabeHiroi = new List<UdtKabeHiroi>();
            // Gets one record for every fitting row, and each record points back to a header and a
            // pickup by key.
            KabeTategu = new List<UdtKabeTategu>();
            // All rows come from this single table, and nothing is converted when dsOldData has no
            // table of this name.
            var tbl_name = "壁拾い";

            // The presence check keeps the row loop from indexing a missing table.
            if (dsOldData.Tables.Contains(tbl_name))
            {
                // Holds the key of the most recent header row. The starting value 0 means no
                // header has been seen yet, so symbol-less rows that come before the first header
                // fail both later branch conditions and are dropped.
                Int32? TORI_KEY = 0;
                // Holds the key of the most recent pickup row, whether it came from a header row
                // or a slit row. The fitting branch needs it to be non-zero, so fitting rows
                // attach to the latest pickup.
                Int32? HIROI_KEY = 0;
                // A placeholder so that INPUT_KBN can always be read. It is replaced at every
                // header row, and the slit and fitting branches copy INPUT_KBN from whichever
                // header object is current. They do not compute it from their own row colour.
                UdtKabeToriInfo kabeToriInfo = new UdtKabeToriInfo();
                // The order of the rows matters. Each symbol-less row is attached to whatever
                // header and pickup came before it in the table.
                foreach (DataRow item in dsOldData.Tables[tbl_name].Rows)
                {
                    // The trimmed symbol decides the kind of row. A non-null value marks a header
                    // row, and null sends the row to the slit or fitting tests.
                    var KIGO = convertStringAndTrim(item["記号"].ToString());

                    // Rows whose symbol starts with "**" are skipped entirely and leave TORI_KEY
                    // and HIROI_KEY unchanged. The null test comes first, so Length is never read
                    // on null, and the length test keeps Substring from throwing on one-character
                    // symbols. For example, "**1" is skipped, while "*1", "W" and a null symbol
                    // all go on to the branches below.
                    if (KIGO == null || KIGO.Length < 2 || KIGO.Substring(0, 2) != "**")
                    {
                        // The branches are tried in order: a symbol makes a header plus its
                        // pickup; otherwise a row with no fitting symbol and a 符号 other than "-"
                        // becomes a slit pickup; otherwise, once both keys are non-zero, the row
                        // becomes a fitting. A symbol-less row that passes none of these tests
                        // produces no record.
                        if (KIGO != null) //取情報
                        {
                            //主キー項目のキー（壁拾いのキー列の値）を保持する。
                            TORI_KEY = convertInt(item["キー"].ToString());

                            ////////////////////
                            //壁取情報
                            kabeToriInfo = new UdtKabeToriInfo();

                            //各項目編集

                            //更新区分
                            kabeToriInfo.UPDATE_CD = "I";

                            //取キー
                            kabeToriInfo.TORI_KEY = convertInt(item["キー"].ToString());

                            //表示順
                            kabeToriInfo.HYOJI_JUN = convertInt(item["キー"].ToString());

                            //行色属性
                            kabeToriInfo.ROW_COLOR = convertInt(item["行色属性"].ToString());

                            //入力区分
                            if (kabeToriInfo.ROW_COLOR == Red)
                            {
                                // Only a row colour equal to Red gives input class "2", and any
                                // other colour gives "1". The slit and fitting records under this
                                // header copy the value, so a red header makes its child rows "2"
                                // whatever their own colour is.
                                kabeToriInfo.INPUT_KBN = "2";
                            }
                            else
                            {
                                // Any other colour, including one convertInt could not turn into a
                                // number, gives "1".
                                kabeToriInfo.INPUT_KBN = "1";
                            }

                            //躯体区分
                            kabeToriInfo.KUTAI_KBN_CD = convertInt(item["躯体区分"].ToString());

                            //部位文字
                            var moji = convertStringAndTrim(item["地下壁指示"].ToString());
                            // Only an exact "B" after trimming sets the part text. Any other
                            // value, such as "b" or "B1", leaves BUI_MOJI null.
                            if (moji == "B")
                            {
                                // The single-letter flag is stored as the two-letter part text
                                // "BW".
                                kabeToriInfo.BUI_MOJI = "BW";
                            }
                            else
                            {
                                // Set to null explicitly, so only rows flagged "B" carry a part
                                // text.
                                kabeToriInfo.BUI_MOJI = null;
                            }

                            //記号
                            kabeToriInfo.KIGO = convertStringAndTrim(item["記号"].ToString());

                            //階（Ｓ）
                            kabeToriInfo.KAI_CD_S = convertStringAndTrim(item["階１"].ToString());

                            //階（Ｅ）
                            kabeToriInfo.KAI_CD_E = convertStringAndTrim(item["階２"].ToString());

                            //通り名
                            kabeToriInfo.TORI_NM = convertStringAndTrim(item["通り名"].ToString());

                            //集計階
                            kabeToriInfo.SHUKEI_KAI_CD = convertStringAndTrim(item["集計階"].ToString());

                            // The old table has no column for these, so MEMO and SEQ start out
                            // null.
                            kabeToriInfo.MEMO = null;
                            // No sequence number is given during conversion.
                            kabeToriInfo.SEQ = null;

                            // The header is added before its pickup record is built. kabeToriInfo
                            // keeps pointing at this header, so later slit and fitting rows copy
                            // its INPUT_KBN.
                            KabeToriInfo.Add(kabeToriInfo); //取情報


                            //主キー項目のキー（壁拾いのキー列の値）を保持する。
                            HIROI_KEY = convertInt(item["キー"].ToString());

                            ////////////////////
                            //壁拾い情報
                            UdtKabeHiroi udtKabeHiroi = new UdtKabeHiroi();

                            //各項目編集
                            //更新区分
                            udtKabeHiroi.UPDATE_CD = "I";

                            //取キー
                            udtKabeHiroi.TORI_KEY = TORI_KEY;

                            //拾いキー
                            udtKabeHiroi.HIROI_KEY = convertInt(item["キー"].ToString());

                            //表示順
                            udtKabeHiroi.HYOJI_JUN = convertInt(item["キー"].ToString());

                            //入力区分
                            udtKabeHiroi.INPUT_KBN = kabeToriInfo.INPUT_KBN;

                            //行色属性
                            udtKabeHiroi.ROW_COLOR = convertInt(item["行色属性"].ToString());

                            //内スパン
                            udtKabeHiroi.UCHI_SUNPO = convertInt(item["スパン"].ToString()) - (convertInt(item["柱巾"].ToString()) ?? 0);

                            //階高
                            udtKabeHiroi.KAIDAKA = convertInt(item["階高"].ToString());

                            //直上階部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["直上階部位"].ToString()) != null)//直上階部位
                            {
                                // The upper join is taken from one of three sources. If 直上階部位 is
                                // filled, it becomes the part and 直上階記号寸法 is kept as symbol text.
                                // If only 直上階記号寸法 is filled, the same column is read through
                                // convertInt as a dimension and 接続上 becomes the part. If neither
                                // is filled, only 接続上 is used.
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["直上階部位"].ToString());

                                // In this case the column is kept as text, so a value like "G1"
                                // survives as a symbol rather than being read as a number.
                                udtKabeHiroi.JOIN_KIGO_UE = convertStringAndTrim(item["直上階記号寸法"].ToString());
                                // Only one of JOIN_KIGO_UE and JOIN_SUNPO_UE is ever filled, so
                                // the other is cleared here.
                                udtKabeHiroi.JOIN_SUNPO_UE = null;
                            }
                            else if (convertStringAndTrim(item["直上階部位"].ToString()) == null && convertStringAndTrim(item["直上階記号寸法"].ToString()) != null)//直上階部位がNULL
                            {
                                // 直上階部位 is empty here, so 直上階記号寸法 is taken to hold a dimension.
                                // For example, 接続上 "S" and 直上階記号寸法 "150" give part "S" with the
                                // text "150" passed to convertInt for JOIN_SUNPO_UE.
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["接続上"].ToString());
                                // The symbol is cleared, because the column's value went into the
                                // dimension instead.
                                udtKabeHiroi.JOIN_KIGO_UE = null;
                                // The same column that was kept as text in the first case is
                                // converted to an integer here.
                                udtKabeHiroi.JOIN_SUNPO_UE = convertInt(item["直上階記号寸法"].ToString());
                            }
                            else
                            {
                                //取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["接続上"].ToString());
                                // Neither upper column is filled, so 接続上 alone decides the part,
                                // which may itself be null, and both symbol and dimension stay
                                // null.
                                udtKabeHiroi.JOIN_KIGO_UE = null;
                                // With no source value, the upper dimension stays null.
                                udtKabeHiroi.JOIN_SUNPO_UE = null;
                            }



                            //直下階部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["下取合部位"].ToString()) != null)//下取合部位
                            {
                                // The lower join checks four sources in priority order: 下取合部位 with
                                // 下取合記号, then 直下階部位 with 直下階記号寸法 as text, then 直下階記号寸法 as a
                                // dimension with 接続下 as part, and finally 接続下 alone. A filled
                                // 下取合部位 wins even when the 直下階 columns also have values.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["下取合部位"].ToString());

                                // The symbol comes from 下取合記号 here, not from the 直下階 columns.
                                udtKabeHiroi.JOIN_KIGO_SHITA = convertStringAndTrim(item["下取合記号"].ToString());
                                // The symbol path clears the dimension, as it does on the upper
                                // side.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }
                            else if (convertStringAndTrim(item["直下階部位"].ToString()) != null)//直下階部位
                            {
                                // Reached only when 下取合部位 is empty, so the 直下階 columns supply both
                                // part and symbol text.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["直下階部位"].ToString());
                                // In this case 直下階記号寸法 is kept as symbol text.
                                udtKabeHiroi.JOIN_KIGO_SHITA = convertStringAndTrim(item["直下階記号寸法"].ToString());
                                // The dimension is cleared because the value was stored as a
                                // symbol.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }
                            else if (convertStringAndTrim(item["直下階部位"].ToString()) == null && convertStringAndTrim(item["直下階記号寸法"].ToString()) != null)
                            {
                                // Both part columns are empty, so 直下階記号寸法 is treated as a
                                // dimension, and the part comes from 接続下.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["接続下"].ToString());
                                // The symbol is cleared because the value went into
                                // JOIN_SUNPO_SHITA.
                                udtKabeHiroi.JOIN_KIGO_SHITA = null;
                                // For example, a 直下階記号寸法 of "200" has its text passed to
                                // convertInt here and ends up as the lower dimension.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = convertInt(item["直下階記号寸法"].ToString());
                            }
                            else
                            {
                                //直下階部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["接続下"].ToString());
                                // No lower source column is filled, so only the connection part
                                // remains.
                                udtKabeHiroi.JOIN_KIGO_SHITA = null;
                                // The lower dimension stays null in this fallback.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }




                            //左側部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["左取合部位"].ToString()) != null)//左取合部位
                            {
                                // The left side has only two levels: 左取合部位 with its symbol, or 接続左
                                // alone. There is no dimension fallback, so JOIN_SUNPO_HIDARI is
                                // always null.
                                udtKabeHiroi.JOIN_BUI_MOJI_HIDARI = convertStringAndTrim(item["左取合部位"].ToString());
                                // The symbol is taken only when the left part column is filled.
                                udtKabeHiroi.JOIN_KIGO_HIDARI = convertStringAndTrim(item["左取合記号"].ToString());
                                // The left side never carries a dimension.
                                udtKabeHiroi.JOIN_SUNPO_HIDARI = null;
                            }
                            else
                            {
                                //左取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_HIDARI = convertStringAndTrim(item["接続左"].ToString());
                                // With no left part, the symbol is left empty.
                                udtKabeHiroi.JOIN_KIGO_HIDARI = null;
                                // The left dimension stays null on both paths.
                                udtKabeHiroi.JOIN_SUNPO_HIDARI = null;
                            }



                            //右側部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["右取合部位"].ToString()) != null)//右取合部位
                            {
                                // The right side follows the same two-level rule as the left:
                                // 右取合部位 with 右取合記号, or else 接続右.
                                udtKabeHiroi.JOIN_BUI_MOJI_MIGI = convertStringAndTrim(item["右取合部位"].ToString());
                                // The right symbol is read only together with a filled right part.
                                udtKabeHiroi.JOIN_KIGO_MIGI = convertStringAndTrim(item["右取合記号"].ToString());
                                // The right side never carries a dimension.
                                udtKabeHiroi.JOIN_SUNPO_MIGI = null;
                            }
                            else
                            {
                                //右取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_MIGI = convertStringAndTrim(item["接続右"].ToString());
                                // In the fallback, 接続右 is the only right-side value kept.
                                udtKabeHiroi.JOIN_KIGO_MIGI = null;
                                // JOIN_SUNPO_MIGI stays null on both right-side paths.
                                udtKabeHiroi.JOIN_SUNPO_MIGI = null;
                            }



                            //個所
                            udtKabeHiroi.KASHO = convertInt(item["個所"].ToString());

                            //型枠種別面１種別
                            udtKabeHiroi.KATASHU_CD_MEN_1 = convertStringAndTrim(item["型枠面①"].ToString());
                            //型枠種別面２種別
                            udtKabeHiroi.KATASHU_CD_MEN_2 = convertStringAndTrim(item["型枠面②"].ToString());
                            //縦筋指示
                            udtKabeHiroi.TATEKIN_KBN = convertStringAndTrim(item["縦筋指示"].ToString());

                            //定着タイプ（上外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_UE_SOTO = convertStringAndTrim(item["主筋定着タイプ上外"].ToString());
                            //定着長さ（上外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = convertStringAndTrim(item["主筋定着長さ上外"].ToString());
                            // The anchorage length is trimmed first and then passed to
                            // replaceStoL, and whatever replaceStoL returns is stored. The
                            // matching anchorage type columns are stored as trimmed text without
                            // this step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO);

                            //定着タイプ（上内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_UE_UCHI = convertStringAndTrim(item["主筋定着タイプ上内"].ToString());
                            //定着長さ（上内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = convertStringAndTrim(item["主筋定着長さ上内"].ToString());
                            // The upper inner length gets the same replaceStoL step as the upper
                            // outer one.
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI);

                            //定着タイプ（下外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_SHITA_SOTO = convertStringAndTrim(item["主筋定着タイプ下外"].ToString());
                            //定着長さ（下外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = convertStringAndTrim(item["主筋定着長さ下外"].ToString());
                            // The lower outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO);

                            //定着タイプ（下内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_SHITA_UCHI = convertStringAndTrim(item["主筋定着タイプ下内"].ToString());
                            //定着長さ（下内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = convertStringAndTrim(item["主筋定着長さ下内"].ToString());
                            // The lower inner length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI);


                            //定着タイプ（左外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_HIDARI_SOTO = convertStringAndTrim(item["主筋定着タイプ左外"].ToString());
                            //定着長さ（左外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = convertStringAndTrim(item["主筋定着長さ左外"].ToString());
                            // The left outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO);


                            //定着タイプ（左内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_HIDARI_UCHI = convertStringAndTrim(item["主筋定着タイプ左内"].ToString());
                            //定着長さ（左内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = convertStringAndTrim(item["主筋定着長さ左内"].ToString());
                            // The left inner length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI);

                            //定着タイプ（右外側）      
                            udtKabeHiroi.SHUKIN_TEI_KBN_MIGI_SOTO = convertStringAndTrim(item["主筋定着タイプ右外"].ToString());
                            //定着長さ（右外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = convertStringAndTrim(item["主筋定着長さ右外"].ToString());
                            // The right outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO);

                            //定着タイプ（右内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_MIGI_UCHI = convertStringAndTrim(item["主筋定着タイプ右内"].ToString());
                            //定着長さ（右内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = convertStringAndTrim(item["主筋定着長さ右内"].ToString());
                            // This is the last of the eight lengths (four sides, outer and inner),
                            // and every one of them goes through replaceStoL.
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI);

                            //コーナー個所
                            udtKabeHiroi.CORNER_KASHO = convertInt(item["コーナー個所"].ToString());

                            //上床補強指示
                            udtKabeHiroi.YUKA_HOKYO_CALC_SHIJI_UE = convertStringAndTrim(item["上床接続補強筋指示"].ToString());

                            //下床補強指示
                            udtKabeHiroi.YUKA_HOKYO_CALC_SHIJI_SHITA = convertStringAndTrim(item["下床接続補強筋指示"].ToString());

                            //スリット縦個所
                            udtKabeHiroi.SLIT_TTJIKU_HOKYO_KASHO = convertInt(item["スリット個所"].ToString());

                            //スリット横個所
                            udtKabeHiroi.SLIT_YKJIKU_HOKYO_KASHO = convertInt(item["スリット軸補強横個所"].ToString());

                            //開口左指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_HIDARI = convertStringAndTrim(item["スリット個所左"].ToString());

                            //開口右指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_MIGI = convertStringAndTrim(item["スリット個所右"].ToString());

                            //開口下指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_SHITA = convertStringAndTrim(item["スリット個所下"].ToString());

                            //スリット内外指示
                            udtKabeHiroi.SLIT_NAIGAI_SHIJI = null;
                            //開口左自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_HIDARI = convertStringAndTrim(item["スリット左自計"].ToString());

                            //開口左長さ
                            udtKabeHiroi.SLIT_LEN_HIDARI = convertInt(item["スリット左長さ"].ToString());

                            //開口左厚さ
                            udtKabeHiroi.SLIT_ATSU_HIDARI = convertInt(item["スリット厚左"].ToString());

                            //開口右自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_MIGI = convertStringAndTrim(item["スリット右自計"].ToString());

                            //開口右長さ
                            udtKabeHiroi.SLIT_LEN_MIGI = convertInt(item["スリット右長さ"].ToString());

                            //開口右厚さ
                            udtKabeHiroi.SLIT_ATSU_MIGI = convertInt(item["スリット厚右"].ToString());

                            //開口下自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_SHITA = convertStringAndTrim(item["スリット下自計"].ToString());

                            //開口下長さ
                            udtKabeHiroi.SLIT_LEN_SHITA = convertInt(item["スリット下長さ"].ToString());

                            //開口下厚さ
                            udtKabeHiroi.SLIT_ATSU_SHITA = convertInt(item["スリット厚下"].ToString());

                            //開口回り垂直長さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUICHOKU = convertInt(item["開口廻りスリット垂直長さ"].ToString());

                            //開口回り垂直厚さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU = convertInt(item["開口廻りスリット厚垂直"].ToString());

                            //開口回り水平長さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUIHEI = convertInt(item["開口廻りスリット水平長さ"].ToString());

                            //開口回り水平厚さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUIHEI = convertInt(item["開口廻りスリット厚水平"].ToString());

                            //上側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_UE = convertInt(item["梁増打厚上"].ToString());

                            //下側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_SHITA = convertInt(item["梁増打厚下"].ToString());

                            //左側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_HIDARI = convertInt(item["柱増打厚左"].ToString());

                            //右側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_MIGI = convertInt(item["柱増打厚右"].ToString());

                            //溶接縦個所
                            udtKabeHiroi.YOSETSU_KASHO_TATE = convertInt(item["溶接縦タイプ"].ToString());
                            //溶接横個所
                            udtKabeHiroi.YOSETSU_KASHO_YOKO = convertInt(item["溶接横タイプ"].ToString());

                            //躯体区分（上）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_UE = convertInt(item["接続躯体区分上"].ToString());

                            //躯体区分（左）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_HIDARI = convertInt(item["接続躯体区分左"].ToString());

                            //躯体区分（右）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_MIGI = convertInt(item["接続躯体区分右"].ToString());

                            //型枠種別（上）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_UE = convertStringAndTrim(item["型枠上"].ToString());

                            //型枠種別（左）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_HIDARI = convertStringAndTrim(item["型枠左"].ToString());

                            //型枠種別（右）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_MIGI = convertStringAndTrim(item["型枠右"].ToString());

                            //高所分高さ
                            udtKabeHiroi.KOSHO_BUN_TAKASA = convertInt(item["高所分高さ"].ToString());

                            //ＩＤ
                            udtKabeHiroi.ID = convertInt(item["ＩＤ"].ToString());
                            // There is no source value for the sequence, so SEQ starts out null
                            // here too.
                            udtKabeHiroi.SEQ = null;
                            // A header row's pickup has HIROI_KEY, TORI_KEY and HYOJI_JUN all
                            // taken from the same キー column, so key 10 gives 10 for all three. Its
                            // inner span UCHI_SUNPO is スパン minus 柱巾, with a missing column width
                            // counted as 0: 6000 and 600 give 5400, and 6000 with no width gives
                            // 6000.
                            KabeHiroi.Add(udtKabeHiroi);
                        }
                        else if (TORI_KEY != 0
                            &&
                            convertStringAndTrim(item["建具記号"].ToString()) == null
                            &&
                            convertStringAndTrim(item["符号"].ToString()) != "-"
                            )
                        {
                            //壁取情報のキーが０以外でかつ、その行の建具記号がNULLで符号が「－」以外の場合は「壁スリット」となるので壁拾い情報に詰める

                            //主キー項目のキー（壁拾いのキー列の値）を保持する。
                            HIROI_KEY = convertInt(item["キー"].ToString());

                            ////////////////////
                            //壁拾い情報
                            UdtKabeHiroi udtKabeHiroi = new UdtKabeHiroi();



                            //各項目編集
                            //更新区分
                            udtKabeHiroi.UPDATE_CD = "I";

                            //取キー
                            udtKabeHiroi.TORI_KEY = TORI_KEY;

                            //拾いキー
                            udtKabeHiroi.HIROI_KEY = convertInt(item["キー"].ToString());

                            //表示順
                            udtKabeHiroi.HYOJI_JUN = convertInt(item["キー"].ToString());

                            //入力区分
                            udtKabeHiroi.INPUT_KBN = kabeToriInfo.INPUT_KBN;

                            //行色属性
                            udtKabeHiroi.ROW_COLOR = convertInt(item["行色属性"].ToString());

                            //内スパン
                            udtKabeHiroi.UCHI_SUNPO = convertInt(item["スパン"].ToString()) - (convertInt(item["柱巾"].ToString()) ?? 0);

                            //階高
                            udtKabeHiroi.KAIDAKA = convertInt(item["階高"].ToString());

                            //直上階部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["直上階部位"].ToString()) != null)//直上階部位
                            {
                                // A slit row builds its pickup with the same field rules as a
                                // header row's pickup, but TORI_KEY comes from the latest header.
                                // Because this branch also moves HIROI_KEY to the slit row's own
                                // key, fitting rows that follow attach to this slit pickup instead
                                // of the header's pickup.
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["直上階部位"].ToString());
                                // As in the header branch, 直上階記号寸法 is kept as text whenever 直上階部位
                                // is filled.
                                udtKabeHiroi.JOIN_KIGO_UE = convertStringAndTrim(item["直上階記号寸法"].ToString());
                                // Only one of symbol and dimension is kept on the upper side.
                                udtKabeHiroi.JOIN_SUNPO_UE = null;
                            }
                            else if (convertStringAndTrim(item["直上階部位"].ToString()) == null && convertStringAndTrim(item["直上階記号寸法"].ToString()) != null)//直上階部位がNULL
                            {
                                // The dimension fallback is the same as in the header branch:
                                // 直上階記号寸法 goes through convertInt, and 接続上 is the part.
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["接続上"].ToString());
                                // The symbol is cleared because the value became the dimension.
                                udtKabeHiroi.JOIN_KIGO_UE = null;
                                // The same column is converted to an integer here.
                                udtKabeHiroi.JOIN_SUNPO_UE = convertInt(item["直上階記号寸法"].ToString());
                            }
                            else
                            {
                                //取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_UE = convertStringAndTrim(item["接続上"].ToString());
                                // With no upper source column filled, 接続上 alone sets the part.
                                udtKabeHiroi.JOIN_KIGO_UE = null;
                                // The upper dimension stays null in this fallback.
                                udtKabeHiroi.JOIN_SUNPO_UE = null;
                            }


                            //直下階部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["下取合部位"].ToString()) != null)//下取合部位
                            {
                                // The same four-level lower priority as the header branch applies
                                // here, with 下取合部位 checked first.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["下取合部位"].ToString());
                                // The symbol comes from 下取合記号 when the lower part column is
                                // filled.
                                udtKabeHiroi.JOIN_KIGO_SHITA = convertStringAndTrim(item["下取合記号"].ToString());
                                // The lower dimension is cleared on the symbol path.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }
                            else if (convertStringAndTrim(item["直下階部位"].ToString()) != null)//直下階部位
                            {
                                // Reached only when 下取合部位 is empty, and 直下階部位 supplies the part.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["直下階部位"].ToString());
                                // 直下階記号寸法 is kept as symbol text here.
                                udtKabeHiroi.JOIN_KIGO_SHITA = convertStringAndTrim(item["直下階記号寸法"].ToString());
                                // The dimension is cleared because the value was stored as a
                                // symbol.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }
                            else if (convertStringAndTrim(item["直下階部位"].ToString()) == null && convertStringAndTrim(item["直下階記号寸法"].ToString()) != null)
                            {
                                // Both part columns are empty, so 直下階記号寸法 is read as a dimension
                                // and 接続下 is the part.
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["接続下"].ToString());
                                // The symbol is cleared because the value went into the dimension.
                                udtKabeHiroi.JOIN_KIGO_SHITA = null;
                                // The same column is converted to an integer here.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = convertInt(item["直下階記号寸法"].ToString());
                            }
                            else
                            {
                                //直下階部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_SHITA = convertStringAndTrim(item["接続下"].ToString());
                                // With no lower source column filled, 接続下 alone sets the part.
                                udtKabeHiroi.JOIN_KIGO_SHITA = null;
                                // The lower dimension stays null in this fallback.
                                udtKabeHiroi.JOIN_SUNPO_SHITA = null;
                            }


                            //左側部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["左取合部位"].ToString()) != null)//左取合部位
                            {
                                // The left side again has only a part/symbol path and a connection
                                // fallback, with no dimension.
                                udtKabeHiroi.JOIN_BUI_MOJI_HIDARI = convertStringAndTrim(item["左取合部位"].ToString());
                                // The left symbol is read only together with a filled left part.
                                udtKabeHiroi.JOIN_KIGO_HIDARI = convertStringAndTrim(item["左取合記号"].ToString());
                                // JOIN_SUNPO_HIDARI is null on both left-side paths.
                                udtKabeHiroi.JOIN_SUNPO_HIDARI = null;
                            }
                            else
                            {
                                //左取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_HIDARI = convertStringAndTrim(item["接続左"].ToString());
                                // The left symbol stays empty when only 接続左 is available.
                                udtKabeHiroi.JOIN_KIGO_HIDARI = null;
                                // The left dimension stays null.
                                udtKabeHiroi.JOIN_SUNPO_HIDARI = null;
                            }


                            //右側部位① （② は必要でないのことです。）
                            if (convertStringAndTrim(item["右取合部位"].ToString()) != null)//右取合部位
                            {
                                // The right side mirrors the left: 右取合部位 with its symbol, or else
                                // 接続右.
                                udtKabeHiroi.JOIN_BUI_MOJI_MIGI = convertStringAndTrim(item["右取合部位"].ToString());
                                // The right symbol is read only together with a filled right part.
                                udtKabeHiroi.JOIN_KIGO_MIGI = convertStringAndTrim(item["右取合記号"].ToString());
                                // JOIN_SUNPO_MIGI is null on both right-side paths.
                                udtKabeHiroi.JOIN_SUNPO_MIGI = null;
                            }
                            else
                            {
                                //右取合部位がNULL
                                //接続部位
                                udtKabeHiroi.JOIN_BUI_MOJI_MIGI = convertStringAndTrim(item["接続右"].ToString());
                                // The right symbol stays empty in the fallback.
                                udtKabeHiroi.JOIN_KIGO_MIGI = null;
                                // The right dimension stays null.
                                udtKabeHiroi.JOIN_SUNPO_MIGI = null;
                            }


                            //個所
                            udtKabeHiroi.KASHO = convertInt(item["個所"].ToString());

                            //型枠種別面１種別
                            udtKabeHiroi.KATASHU_CD_MEN_1 = convertStringAndTrim(item["型枠面①"].ToString());
                            //型枠種別面２種別
                            udtKabeHiroi.KATASHU_CD_MEN_2 = convertStringAndTrim(item["型枠面②"].ToString());
                            //縦筋指示
                            udtKabeHiroi.TATEKIN_KBN = convertStringAndTrim(item["縦筋指示"].ToString());

                            //定着タイプ（上外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_UE_SOTO = convertStringAndTrim(item["主筋定着タイプ上外"].ToString());
                            //定着長さ（上外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = convertStringAndTrim(item["主筋定着長さ上外"].ToString());
                            // As in the header branch, each anchorage length is trimmed and then
                            // passed to replaceStoL before it is stored.
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_UE_SOTO);
                            //定着タイプ（上内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_UE_UCHI = convertStringAndTrim(item["主筋定着タイプ上内"].ToString());
                            //定着長さ（上内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = convertStringAndTrim(item["主筋定着長さ上内"].ToString());
                            // The upper inner length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_UE_UCHI);

                            //定着タイプ（下外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_SHITA_SOTO = convertStringAndTrim(item["主筋定着タイプ下外"].ToString());
                            //定着長さ（下外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = convertStringAndTrim(item["主筋定着長さ下外"].ToString());
                            // The lower outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_SOTO);

                            //定着タイプ（下内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_SHITA_UCHI = convertStringAndTrim(item["主筋定着タイプ下内"].ToString());
                            //定着長さ（下内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = convertStringAndTrim(item["主筋定着長さ下内"].ToString());
                            // The lower inner length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_SHITA_UCHI);

                            //定着タイプ（左外側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_HIDARI_SOTO = convertStringAndTrim(item["主筋定着タイプ左外"].ToString());
                            //定着長さ（左外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = convertStringAndTrim(item["主筋定着長さ左外"].ToString());
                            // The left outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_SOTO);


                            //定着タイプ（左内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_HIDARI_UCHI = convertStringAndTrim(item["主筋定着タイプ左内"].ToString());
                            //定着長さ（左内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = convertStringAndTrim(item["主筋定着長さ左内"].ToString());
                            // The left inner length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_HIDARI_UCHI);

                            //定着タイプ（右外側）      
                            udtKabeHiroi.SHUKIN_TEI_KBN_MIGI_SOTO = convertStringAndTrim(item["主筋定着タイプ右外"].ToString());
                            //定着長さ（右外側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = convertStringAndTrim(item["主筋定着長さ右外"].ToString());
                            // The right outer length gets the same replaceStoL step.
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_SOTO);
                            //定着タイプ（右内側）
                            udtKabeHiroi.SHUKIN_TEI_KBN_MIGI_UCHI = convertStringAndTrim(item["主筋定着タイプ右内"].ToString());
                            //定着長さ（右内側）
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = convertStringAndTrim(item["主筋定着長さ右内"].ToString());
                            // This is the last of the eight lengths handled the same way in this
                            // branch.
                            udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI = this.replaceStoL(udtKabeHiroi.SHUKIN_TEI_LEN_MIGI_UCHI);

                            //コーナー個所
                            udtKabeHiroi.CORNER_KASHO = convertInt(item["コーナー個所"].ToString());

                            //上床補強指示
                            udtKabeHiroi.YUKA_HOKYO_CALC_SHIJI_UE = convertStringAndTrim(item["上床接続補強筋指示"].ToString());

                            //下床補強指示
                            udtKabeHiroi.YUKA_HOKYO_CALC_SHIJI_SHITA = convertStringAndTrim(item["下床接続補強筋指示"].ToString());

                            //スリット縦個所
                            udtKabeHiroi.SLIT_TTJIKU_HOKYO_KASHO = convertInt(item["スリット個所"].ToString());

                            //スリット横個所
                            udtKabeHiroi.SLIT_YKJIKU_HOKYO_KASHO = convertInt(item["スリット軸補強横個所"].ToString());

                            //開口左指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_HIDARI = convertStringAndTrim(item["スリット個所左"].ToString());

                            //開口右指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_MIGI = convertStringAndTrim(item["スリット個所右"].ToString());

                            //開口下指示
                            udtKabeHiroi.SLIT_HOKYO_CALC_SHIJI_SHITA = convertStringAndTrim(item["スリット個所下"].ToString());

                            //スリット内外指示
                            udtKabeHiroi.SLIT_NAIGAI_SHIJI = null;

                            //開口左自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_HIDARI = convertStringAndTrim(item["スリット左自計"].ToString());

                            //開口左長さ
                            udtKabeHiroi.SLIT_LEN_HIDARI = convertInt(item["スリット左長さ"].ToString());

                            //開口左厚さ
                            udtKabeHiroi.SLIT_ATSU_HIDARI = convertInt(item["スリット厚左"].ToString());

                            //開口右自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_MIGI = convertStringAndTrim(item["スリット右自計"].ToString());

                            //開口右長さ
                            udtKabeHiroi.SLIT_LEN_MIGI = convertInt(item["スリット右長さ"].ToString());

                            //開口右厚さ
                            udtKabeHiroi.SLIT_ATSU_MIGI = convertInt(item["スリット厚右"].ToString());

                            //開口下自動指示区分
                            udtKabeHiroi.SLIT_AUTO_CALC_SHIJI_SHITA = convertStringAndTrim(item["スリット下自計"].ToString());

                            //開口下長さ
                            udtKabeHiroi.SLIT_LEN_SHITA = convertInt(item["スリット下長さ"].ToString());

                            //開口下厚さ
                            udtKabeHiroi.SLIT_ATSU_SHITA = convertInt(item["スリット厚下"].ToString());

                            //開口回り垂直長さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUICHOKU = convertInt(item["開口廻りスリット垂直長さ"].ToString());

                            //開口回り垂直厚さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUICHOKU = convertInt(item["開口廻りスリット厚垂直"].ToString());

                            //開口回り水平長さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_LEN_SUIHEI = convertInt(item["開口廻りスリット水平長さ"].ToString());

                            //開口回り水平厚さ
                            udtKabeHiroi.KAIKO_MAWARI_SLIT_ATSU_SUIHEI = convertInt(item["開口廻りスリット厚水平"].ToString());

                            //上側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_UE = convertInt(item["梁増打厚上"].ToString());

                            //下側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_SHITA = convertInt(item["梁増打厚下"].ToString());

                            //左側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_HIDARI = convertInt(item["柱増打厚左"].ToString());

                            //右側接続増打厚さ
                            udtKabeHiroi.JOIN_MASHI_ATSU_MIGI = convertInt(item["柱増打厚右"].ToString());


                            //溶接縦個所
                            udtKabeHiroi.YOSETSU_KASHO_TATE = convertInt(item["溶接縦タイプ"].ToString());
                            //溶接横個所
                            udtKabeHiroi.YOSETSU_KASHO_YOKO = convertInt(item["溶接横タイプ"].ToString());
                            //躯体区分（上）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_UE = convertInt(item["接続躯体区分上"].ToString());

                            //躯体区分（左）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_HIDARI = convertInt(item["接続躯体区分左"].ToString());

                            //躯体区分（右）
                            udtKabeHiroi.JOIN_KUTAI_KBN_CD_MIGI = convertInt(item["接続躯体区分右"].ToString());

                            //型枠種別（上）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_UE = convertStringAndTrim(item["型枠上"].ToString());

                            //型枠種別（左）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_HIDARI = convertStringAndTrim(item["型枠左"].ToString());

                            //型枠種別（右）
                            udtKabeHiroi.JOIN_WAKU_SHUBETSU_CD_MIGI = convertStringAndTrim(item["型枠右"].ToString());

                            //高所分高さ
                            udtKabeHiroi.KOSHO_BUN_TAKASA = convertInt(item["高所分高さ"].ToString());

                            //ＩＤ
                            udtKabeHiroi.ID = convertInt(item["ＩＤ"].ToString());

                            // Slit pickups also start with SEQ null.
                            udtKabeHiroi.SEQ = null;
                            // A slit pickup keeps its header's TORI_KEY but has its own HIROI_KEY.
                            // For example, header key 10 followed by slit key 11 gives TORI_KEY 10
                            // and HIROI_KEY 11, and a later fitting row with key 12 then gets
                            // TORI_KEY 10, HIROI_KEY 11 and fitting key 12.
                            KabeHiroi.Add(udtKabeHiroi);
                        }
                        else if (TORI_KEY != 0 && HIROI_KEY != 0)
                        {
                            //壁拾い情報のキーが０以外の場合は「壁開口情報」となるので建具情報を作成する

                            ////////////////////
                            //壁建具情報
                            UdtKabeTategu udtKabeHiroi = new UdtKabeTategu();

                            //各項目編集
                            //更新区分
                            udtKabeHiroi.UPDATE_CD = "I";

                            //取キー
                            udtKabeHiroi.TORI_KEY = TORI_KEY;

                            //拾いキー
                            udtKabeHiroi.HIROI_KEY = HIROI_KEY;

                            //壁立具開口キー
                            udtKabeHiroi.KABE_TATEGU_KAIKO_KEY = convertInt(item["キー"].ToString());

                            //表示順
                            udtKabeHiroi.HYOJI_JUN = convertInt(item["キー"].ToString());

                            //入力区分
                            udtKabeHiroi.INPUT_KBN = kabeToriInfo.INPUT_KBN;

                            //行色属性
                            udtKabeHiroi.ROW_COLOR = convertInt(item["行色属性"].ToString());

                            //建具記号(建具記号)
                            udtKabeHiroi.TATEGU_KIGO = convertStringAndTrim(item["建具記号"].ToString());


                            //接続（上）
                            var Setsuzoku_UE = convertStringAndTrim(item["接続上"].ToString());
                            //接続（下）
                            var Setsuzoku_SHITA = convertStringAndTrim(item["接続下"].ToString());
                            //接続（左）
                            var Setsuzoku_HIDARI = convertStringAndTrim(item["接続左"].ToString());
                            //接続（右）
                            var Setsuzoku_MIGI = convertStringAndTrim(item["接続右"].ToString());




                            //１
                            if (Setsuzoku_UE != null
                                && Setsuzoku_SHITA == null
                                && Setsuzoku_HIDARI != null
                                && Setsuzoku_MIGI == null
                               )
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 1;
                            }
                            //２
                            else if (Setsuzoku_UE != null
                                     && Setsuzoku_SHITA == null
                                     && Setsuzoku_HIDARI == null
                                     && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 2;
                            }
                            //３
                            else if (Setsuzoku_UE != null
                                     && Setsuzoku_SHITA == null
                                     && Setsuzoku_HIDARI == null
                                     && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 3;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA == null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 4;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA == null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 5;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA == null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 6;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 7;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 8;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 9;
                            }
                            else if (Setsuzoku_UE != null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 10;
                            }
                            else if (Setsuzoku_UE != null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI == null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 11;
                            }
                            else if (Setsuzoku_UE != null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI == null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 12;
                            }
                            else if (Setsuzoku_UE != null
                               && Setsuzoku_SHITA == null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 13;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA == null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 14;
                            }
                            else if (Setsuzoku_UE == null
                               && Setsuzoku_SHITA != null
                               && Setsuzoku_HIDARI != null
                               && Setsuzoku_MIGI != null)
                            {
                                //位置タイプ
                                udtKabeHiroi.TATEGU_ICHI_TYPE = 15;
                            }


                            //個所
                            udtKabeHiroi.TATEGU_KASHO = convertInt(item["個所"].ToString());


                            //開口幅
                            udtKabeHiroi.KAIKO_HABA = convertInt(item["スパン"].ToString());


                            //開口高さ
                            udtKabeHiroi.KAIKO_TAKASA = convertInt(item["階高"].ToString());


                            //ワイヤー１：種別(ワイヤ１種別)
                            udtKabeHiroi.WIRE_CD_1 = convertStringAndTrim(item["ワイヤ１種別"].ToString());



                            //ワイヤー１：個所
                            udtKabeHiroi.WIRE_KASHO_1 = convertInt(item["ワイヤ１個所"].ToString());


                            //ワイヤー２：種別(ワイヤ２種別)
                            udtKabeHiroi.WIRE_CD_2 = convertStringAndTrim(item["ワイヤ２種別"].ToString());


                            //ワイヤー２：個所
                            udtKabeHiroi.WIRE_KASHO_2 = convertInt(item["ワイヤ２個所"].ToString());


                            //溶接縦個所
                            udtKabeHiroi.YOSETSU_KASHO_TATE = convertInt(item["溶接縦タイプ"].ToString());


                            //溶接横個所
                            udtKabeHiroi.YOSETSU_KASHO_YOKO = convertInt(item["溶接横タイプ"].ToString());

                            // TATEGU_ICHI_TYPE was set above from which of 接続上/下/左/右 are non-null.
                            // Types 1 to 9 form a 3×3 grid: top only, neither, or bottom only,
                            // each with left, centre or right, so top+left gives 1 and nothing
                            // gives 5. Types 10–12 have both top and bottom, and 13–15 have both
                            // left and right. When all four are set, no type is assigned. The
                            // opening width uses raw スパン without subtracting 柱巾, and the height is
                            // 階高.
                            udtKabeHiroi.SEQ = null;
                            // The fitting is linked to the latest header through TORI_KEY and to
                            // the latest pickup through HIROI_KEY, while KABE_TATEGU_KAIKO_KEY and
                            // HYOJI_JUN come from the row's own キー. Fitting rows change neither
                            // remembered key, so several fittings in a row all attach to the same
                            // pickup.
                            KabeTategu.Add(udtKabeHiroi);



                        }




                    }
                }
            }
        }
    }
}
