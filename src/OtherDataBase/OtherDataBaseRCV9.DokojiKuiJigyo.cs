/*
 * Converts rows of the older data set held in dsOldData into typed records for the newer model. It
 * covers earthwork listings, hand take-off sheets and their subjects, earthwork subjects and
 * options, pile take-offs, pile lists, foundation-work standards and slab settings. Each
 * CONVERT_DAT_ method first replaces its output collection with a new empty one. Then, only if the
 * named source table exists, it reads every row, converts each column through the shared convert
 * helpers and appends the result. Results are exposed through properties with private setters, so
 * callers only read them. A missing source table leaves an empty collection rather than null.
 */
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        #region 拾い表関連

        #region パブリックプロパティ

        /// <summary>
        /// Take-off sheet records grouped by the earthwork key of their listing row. Each list
        /// keeps the row order of its source table. A key is present only if its sheet table
        /// existed and had at least one row.
        /// </summary>
        public Dictionary<int, List<UdtDokojiHiroi>> DokojiHiroiDic { get; private set; }
        /// <summary>
        /// Sheet subject records grouped by earthwork key in the same way as DokojiHiroiDic. They
        /// are filled from a separate table, so a key can appear here without appearing in
        /// DokojiHiroiDic, and the other way round.
        /// </summary>
        public Dictionary<int, List<UdtDokojiHiroiKamoku>> DokojiHiroiKamokuDic { get; private set; }
        /// <summary>
        /// One record per listing row whose 使用 column converts to 1, in table order. This includes
        /// rows whose key lies outside 1 to 20, even though those keys get no sheet or subject
        /// data.
        /// </summary>
        public List<UdtDokojiIchiran> DokojiIchiran { get; private set; }

        #endregion

        #region プライベートプロパティ

        private List<UdtDokojiHiroi> DokojiHiroi { get; set; }
        private List<UdtDokojiHiroiKamoku> DokojiHiroiKamoku { get; set; }

        #endregion

        /// <summary>
        /// 土工事一覧、拾い表、拾い表科目の変換
        /// </summary>
        private void CONVERT_DAT_DOKOJI_ICHIRAN_HIROI_KAMOKU()
        {
            // All five collections are replaced before reading, so a second call starts fresh
            // instead of appending to the results of an earlier call.
            this.DokojiHiroiDic = new Dictionary<int, List<UdtDokojiHiroi>>();
            this.DokojiHiroiKamokuDic = new Dictionary<int, List<UdtDokojiHiroiKamoku>>();
            this.DokojiIchiran = new List<UdtDokojiIchiran>();
            this.DokojiHiroi = new List<UdtDokojiHiroi>();
            this.DokojiHiroiKamoku = new List<UdtDokojiHiroiKamoku>();

            /*
             * 土工事一覧
             * 拾い表
             * 拾い表科目
             * の変換
             */
            string 土工事一覧TBL名 = "手拾い一覧";
            if (dsOldData.Tables.Contains(土工事一覧TBL名))
            {
                foreach (DataRow drIchiran in dsOldData.Tables[土工事一覧TBL名].Rows)
                {
                    // Nullable .Value throws InvalidOperationException when convertInt yields
                    // null. The key is read before the in-use test, so every row of the listing
                    // table, used or not, needs a convertible キー.
                    int key = this.convertInt(drIchiran["キー"].ToString()).Value;

                    int? intUse = this.convertInt(drIchiran["使用"].ToString());
                    // Only rows marked in use are converted. The comparison with 1 is already
                    // false for a null value, so rows with an empty or unconvertible 使用 are
                    // skipped as well.
                    if (intUse == 1 && intUse != null)
                    {
                        //土工事一覧DataTableに変換後の値を入れる
                        var udtDokojiIchiran = new UdtDokojiIchiran();

                        udtDokojiIchiran.DOKOJI_KEY = key;
                        udtDokojiIchiran.LOGIN_ID = null;
                        // Display order comes from 出力順 and may stay null; the login and timestamp
                        // fields are left null for every converted listing row.
                        udtDokojiIchiran.HYOJI_JUN = this.convertInt(drIchiran["出力順"].ToString());
                        udtDokojiIchiran.NM = this.convertStringAndTrim(drIchiran["名称"].ToString());
                        udtDokojiIchiran.CREATE_DATETIME = null;
                        udtDokojiIchiran.UPDATE_DATETIME = null;
                        udtDokojiIchiran.HIROI_PRINT_TITLE = this.convertStringAndTrim(drIchiran["拾い印刷タイトル"].ToString());

                        // The listing record is added before the key is checked below. A used row
                        // with key 25 therefore still appears in DokojiIchiran, but its sheets are
                        // never read.
                        this.DokojiIchiran.Add(udtDokojiIchiran);

                        string strKeyNo = string.Empty;
                        // Maps keys 1 to 20 to the full-width two-digit suffix used in the sheet
                        // table names. For example, key 3 gives ０３, so the sheet table is 手拾い０３
                        // and its subject table is 手拾い０３科目.
                        switch (key)
                        {
                            case 1:
                                strKeyNo = "０１";

                                break;
                            case 2:
                                strKeyNo = "０２";

                                break;
                            case 3:
                                strKeyNo = "０３";

                                break;
                            case 4:
                                strKeyNo = "０４";

                                break;
                            case 5:
                                strKeyNo = "０５";

                                break;
                            case 6:
                                strKeyNo = "０６";

                                break;
                            case 7:
                                strKeyNo = "０７";

                                break;
                            case 8:
                                strKeyNo = "０８";

                                break;
                            case 9:
                                strKeyNo = "０９";

                                break;
                            case 10:
                                strKeyNo = "１０";

                                break;
                            case 11:
                                strKeyNo = "１１";

                                break;
                            case 12:
                                strKeyNo = "１２";

                                break;
                            case 13:
                                strKeyNo = "１３";

                                break;
                            case 14:
                                strKeyNo = "１４";

                                break;
                            case 15:
                                strKeyNo = "１５";

                                break;
                            case 16:
                                strKeyNo = "１６";

                                break;
                            case 17:
                                strKeyNo = "１７";

                                break;
                            case 18:
                                strKeyNo = "１８";

                                break;
                            case 19:
                                strKeyNo = "１９";

                                break;
                            case 20:
                                strKeyNo = "２０";

                                break;

                            default:
                                // Inside the switch, continue moves on to the next listing row, so
                                // both sheet tables are skipped for any key outside 1 to 20.
                                continue;
                        }

                        //拾い表が存在したら

                        string 拾い表TBL名 = "手拾い" + strKeyNo;
                        // A missing sheet table is not an error; the key simply gets no entry in
                        // DokojiHiroiDic. If two used listing rows share a key, this table is read
                        // again and its rows are appended a second time to the same list.
                        if (dsOldData.Tables.Contains(拾い表TBL名))
                        {
                            foreach (DataRow drHiroi in dsOldData.Tables[拾い表TBL名].Rows)
                            {
                                //拾い表DataTableに変換後の値を入れる
                                var udtDokojiHiroi = new UdtDokojiHiroi();

                                udtDokojiHiroi.DOKOJI_KEY = key;
                                // Nullable .Value requires every sheet row to carry a convertible
                                // キー, which becomes the record's display order.
                                udtDokojiHiroi.HYOJI_JUN = this.convertInt(drHiroi["キー"].ToString()).Value;
                                // The memo goes through convertString rather than the trimming
                                // variant that is used for the other text columns.
                                udtDokojiHiroi.NM = this.convertString(drHiroi["メモ"].ToString());
                                udtDokojiHiroi.CALC_SHIKI = this.convertStringAndTrim(drHiroi["計算式"].ToString());
                                udtDokojiHiroi.TOTAL_SHIJI_S = this.convertInt(drHiroi["合計指示Ｓ"].ToString());
                                udtDokojiHiroi.TOTAL_SHIJI_E = this.convertInt(drHiroi["合計指示Ｅ"].ToString());
                                udtDokojiHiroi.MEMORY_KIGO = this.convertStringAndTrim(drHiroi["メモリ記号"].ToString());
                                udtDokojiHiroi.ZOKUSEI = this.convertStringAndTrim(drHiroi["属性"].ToString());
                                udtDokojiHiroi.CALC_KEKA = this.convertDecimal(drHiroi["計算結果"].ToString());
                                udtDokojiHiroi.ROW_TOTAL = this.convertDecimal(drHiroi["行計"].ToString());
                                udtDokojiHiroi.TANI_NM = this.convertStringAndTrim(drHiroi["単位"].ToString());
                                udtDokojiHiroi.BUI_CD = this.convertInt(drHiroi["部位コード"].ToString());

                                //部位コードをRCV9仕様に再変換
                                switch(udtDokojiHiroi.BUI_CD)
                                {
                                    //設定していない
                                    case 0:
                                        udtDokojiHiroi.BUI_CD = null;
                                        break;

                                    //梁
                                    case 2:
                                        udtDokojiHiroi.BUI_CD = (int)EnmBuiCode.HARI;
                                        break;

                                    //壁
                                    case 3:
                                        udtDokojiHiroi.BUI_CD = (int)EnmBuiCode.KABE;
                                        break;

                                    //柱
                                    case 4:
                                        udtDokojiHiroi.BUI_CD = (int)EnmBuiCode.HASHIRA;
                                        break;

                                    //基礎梁
                                    case 5:
                                        udtDokojiHiroi.BUI_CD = (int)EnmBuiCode.KISOHARI;
                                        break;

                                    //基礎・杭
                                    case 6:
                                        udtDokojiHiroi.BUI_CD = (int)EnmBuiCode.KISO;
                                        break;

                                    default:
                                        break;
                                }

                                udtDokojiHiroi.KAMOKU_CD = this.convertStringAndTrim(drHiroi["科目コード"].ToString()); ;
                                // A subject code of "0" means no subject and is stored as null,
                                // just as part code 0 became null above.
                                udtDokojiHiroi.KAMOKU_CD = udtDokojiHiroi.KAMOKU_CD == "0" ? null : udtDokojiHiroi.KAMOKU_CD;
                                udtDokojiHiroi.KAIPAGE_SHIJI = this.convertStringAndTrim(drHiroi["改頁指示"].ToString());
                                // A bottom-rule flag with no convertible value counts as false, so
                                // the field is never left unset.
                                udtDokojiHiroi.SHITA_KEISEN_FLG = this.convertBool(drHiroi["下罫線指示"].ToString()) ?? false;

                                // Groups the record under its listing key, creating the list the
                                // first time the key is met, so records keep their source row
                                // order.
                                if (this.DokojiHiroiDic.ContainsKey(key))
                                {
                                    this.DokojiHiroiDic[key].Add(udtDokojiHiroi);
                                }
                                else
                                {
                                    this.DokojiHiroiDic.Add(key, new List<UdtDokojiHiroi>());
                                    this.DokojiHiroiDic[key].Add(udtDokojiHiroi);
                                }
                            }
                        }

                        //科目が存在したら
                        string 拾い表TBL名_科目 = 拾い表TBL名 + "科目";
                        // The subject table is read whether or not the sheet table existed, so a
                        // key can have subjects without any sheet rows.
                        if (dsOldData.Tables.Contains(拾い表TBL名_科目))
                        {
                            foreach (DataRow drHiroiKamoku in dsOldData.Tables[拾い表TBL名_科目].Rows)
                            {
                                //拾い表科目DataTableに変換後の値を入れる
                                var udtDokojiHiroiKamoku = new UdtDokojiHiroiKamoku();

                                udtDokojiHiroiKamoku.DOKOJI_KEY = key;
                                udtDokojiHiroiKamoku.KAMOKU_CD = this.convertStringAndTrim(drHiroiKamoku["科目コード"].ToString());
                                // Order comes from 連番 and, unlike sheet rows, may stay null,
                                // because no .Value is taken here.
                                udtDokojiHiroiKamoku.HYOJI_JUN = this.convertInt(drHiroiKamoku["連番"].ToString());
                                udtDokojiHiroiKamoku.ZAIRYO_NM = this.convertStringAndTrim(drHiroiKamoku["材料名称"].ToString());
                                udtDokojiHiroiKamoku.KIKAKU_NM = this.convertStringAndTrim(drHiroiKamoku["規格名称"].ToString());
                                udtDokojiHiroiKamoku.SURYO = this.convertDecimal(drHiroiKamoku["数量"].ToString());
                                udtDokojiHiroiKamoku.TANI_NM = this.convertStringAndTrim(drHiroiKamoku["単位名称"].ToString());
                                udtDokojiHiroiKamoku.BIKO = this.convertStringAndTrim(drHiroiKamoku["備考"].ToString());

                                // Groups subject records by key the same way as the sheet records
                                // above, so they keep their source row order.
                                if (this.DokojiHiroiKamokuDic.ContainsKey(key))
                                {
                                    this.DokojiHiroiKamokuDic[key].Add(udtDokojiHiroiKamoku);
                                }
                                else
                                {
                                    this.DokojiHiroiKamokuDic.Add(key, new List<UdtDokojiHiroiKamoku>());
                                    this.DokojiHiroiKamokuDic[key].Add(udtDokojiHiroiKamoku);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 土工事科目の変換
        /// </summary>
        public List<UdtDokojiKamoku> DokojiKamoku { get; private set; }
        /// <summary>
        /// Builds one subject record per row of the 土工事科目 table. The code may stay null, while the
        /// name and the CP7 code fall back to an empty string when they convert to null.
        /// </summary>
        private void CONVERT_DAT_DOKOJI_KAMOKU()
        {
            // Resetting first means a repeated call does not duplicate subjects, and a missing
            // table leaves an empty list.
            this.DokojiKamoku = new List<UdtDokojiKamoku>();

            /*
             * 土工事科目
             * の変換
             */
            string 土工事科目 = "土工事科目";
            if (dsOldData.Tables.Contains(土工事科目))
            {
                foreach (DataRow drKamoku in dsOldData.Tables[土工事科目].Rows)
                {
                    //土工事科目DataTableに変換後の値を入れる
                    var udtDokojiKamoku = new UdtDokojiKamoku();

                    udtDokojiKamoku.KAMOKU_CD = this.convertStringAndTrim(drKamoku["科目コード"].ToString());
                    udtDokojiKamoku.KAMOKU_NM = this.convertStringAndTrim(drKamoku["科目名称"].ToString()) ?? string.Empty;
                    udtDokojiKamoku.CP7_YO_KAMOKU_CD = this.convertStringAndTrim(drKamoku["CP7用科目コード"].ToString()) ?? string.Empty;

                    this.DokojiKamoku.Add(udtDokojiKamoku);
                }
            }
        }

        /// <summary>
        /// 土工事オプションの変換
        /// </summary>
        public List<UdtDokojiOption> DokojiOption { get; private set; }
        private void CONVERT_DAT_DOKOJI_OPTION()
        {
            // Resetting first means a repeated call does not duplicate options, and a missing
            // table leaves an empty list.
            this.DokojiOption = new List<UdtDokojiOption>();

            /*
             * 土工事オプション
             * の変換
             */
            string 土工事オプション = "土工事オプション";
            if (dsOldData.Tables.Contains(土工事オプション))
            {
                foreach (DataRow drOption in dsOldData.Tables[土工事オプション].Rows)
                {
                    //土工事オプションDataTableに変換後の値を入れる
                    var udtDokojiOption = new UdtDokojiOption();

                    // The option key may stay null. Every flag read below becomes false when its
                    // column has no convertible value.
                    udtDokojiOption.KEY = this.convertInt(drOption["キー"].ToString());
                    udtDokojiOption.SUTE_CON_TOME_CALC_FLG = this.convertBool(drOption["止め型枠有無"].ToString()) ?? false;
                    udtDokojiOption.KISO_KAI_G_B_CALC_FLG = this.convertBool(drOption["ＧＢ選択指示"].ToString()) ?? false;
                    udtDokojiOption.ZATSU_HIROI_KISO_CALC_FLG = this.convertBool(drOption["雑拾い基礎検索"].ToString()) ?? false;
                    udtDokojiOption.NEKIRI_SHOSAI_SHIKI_CREATE_FLG = this.convertBool(drOption["根切り詳細式"].ToString()) ?? false;
                    udtDokojiOption.NEKIRI_MARUME_FLG = this.convertBool(drOption["根切りまるめ"].ToString()) ?? false;
                    udtDokojiOption.NEKIRI_FUKASA_BETSU_SHOKEI_ROW_CREATE_FLG = this.convertBool(drOption["根切り深さ別"].ToString()) ?? false;
                    udtDokojiOption.NEKIRI_BUI_BETSU_SHOKEI_ROW_CREATE_FLG = this.convertBool(drOption["根切り部位別"].ToString()) ?? false;
                    udtDokojiOption.JIGYO_BUI_BETSU_SHOKEI_ROW_CREATE_FLG = this.convertBool(drOption["地業部位別"].ToString()) ?? false;
                    udtDokojiOption.KENSETSU_HASEIDO_ZENRYO_JOGAI_SHOBUN_FLG = this.convertBool(drOption["建設発生土"].ToString()) ?? false;
                    udtDokojiOption.RUBBLE_BETSU_SHUKEI_FLG = this.convertBool(drOption["根切りラップル"].ToString()) ?? false;
                    //RCV8にはなかったやつ
                    udtDokojiOption.UMEMODOSHI_GL_FLG = false;
                    udtDokojiOption.KUTAI_KBN_BETSU_FLG = false;

                    this.DokojiOption.Add(udtDokojiOption);
                }
            }
        }
        #endregion

        #region  杭の賦課（杭拾い関連）

        #region パブリックプロパティ

        /// <summary>
        /// Pile take-off records in the row order of the 杭拾い table, filled by
        /// CONVERT_DAT_KUI_HIROI.
        /// </summary>
        public List<UdtKuiHiroi> KuiHiroi { get; private set; }

        #endregion

        /// <summary>
        /// 杭拾いの変換
        /// </summary>
        private void CONVERT_DAT_KUI_HIROI()
        {
            // Starts from an empty list on each call; without the 杭拾い table the list stays empty.
            this.KuiHiroi = new List<UdtKuiHiroi>();

            /*
             * 杭拾い
             * の変換
             */
            string 杭拾い = "杭拾い";
            if (dsOldData.Tables.Contains(杭拾い))
            {
                foreach (DataRow drHiroi in dsOldData.Tables[杭拾い].Rows)
                {
                    //杭拾いDataTableに変換後の値を入れる
                    var udtKuiHiroi = new UdtKuiHiroi();

                    // Every record is marked with update code "I" and a null SEQ, as the pile-list
                    // records are.
                    udtKuiHiroi.UPDATE_CD = "I";
                    udtKuiHiroi.KEY = this.convertInt(drHiroi["キー"].ToString());
                    udtKuiHiroi.SEQ = null;
                    udtKuiHiroi.KIGO = this.convertStringAndTrim(drHiroi["記号"].ToString());
                    udtKuiHiroi.KUI_SENTAN_LEN = this.convertInt(drHiroi["杭先端"].ToString());
                    udtKuiHiroi.KUI_TENBA_LEN = this.convertInt(drHiroi["杭天端"].ToString());
                    udtKuiHiroi.HON = this.convertInt(drHiroi["本数"].ToString());
                    // Display order reuses the キー value, so records sort in key order; a row with
                    // no convertible key gets a null order.
                    udtKuiHiroi.HYOJI_JUN = this.convertInt(drHiroi["キー"].ToString());

                    this.KuiHiroi.Add(udtKuiHiroi);
                }
            }
        }
        #endregion

        #region 杭の賦課（杭リスト関連）

        #region パブリックプロパティ

        /// <summary>
        /// Pile list records in the row order of the 杭リスト table, filled by CONVERT_DAT_KUI_LIST.
        /// </summary>
        public List<UdtKuiList> KuiList { get; private set; }

        #endregion

        /// <summary>
        /// 杭リストの変換
        /// </summary>
        private void CONVERT_DAT_KUI_LIST()
        {
            // Starts from an empty list on each call; without the 杭リスト table the list stays empty.
            this.KuiList = new List<UdtKuiList>();

            /*
             * 杭リスト
             * の変換
             */
            string 杭リスト = "杭リスト";
            if (dsOldData.Tables.Contains(杭リスト))
            {

                foreach (DataRow drList in dsOldData.Tables[杭リスト].Rows)
                {
                    //杭リストDataTableに変換後の値を入れる
                    var udtKuiList = new UdtKuiList();

                    // As with pile take-offs, each record gets update code "I" and a null SEQ;
                    // display order is copied from キー at the end.
                    udtKuiList.UPDATE_CD = "I";
                    udtKuiList.KEY = this.convertInt(drList["キー"].ToString());
                    udtKuiList.SEQ = null;
                    udtKuiList.KIGO = this.convertStringAndTrim(drList["記号"].ToString());
                    udtKuiList.KEIJO_KBN = this.convertStringAndTrim(drList["形状コード"].ToString());
                    udtKuiList.CHOKEI_1 = this.convertInt(drList["直径１"].ToString());
                    udtKuiList.CHOKEI_2 = this.convertInt(drList["直径２"].ToString());
                    udtKuiList.CHOKEI_3 = this.convertInt(drList["直径３"].ToString());
                    udtKuiList.KUITO_TAKASA = this.convertInt(drList["杭頭高さ"].ToString());
                    udtKuiList.KUISOKO_TAKASA_1 = this.convertInt(drList["杭底高さ１"].ToString());
                    udtKuiList.KUISOKO_TAKASA_2 = this.convertInt(drList["杭底高さ２"].ToString());
                    // The third pile-bottom height and the upper-range formula are not read from
                    // the row and are set to null.
                    udtKuiList.KUISOKO_TAKASA_3 = null;
                    udtKuiList.AMARIMORI_TAKASA = this.convertInt(drList["余盛り高さ"].ToString());
                    udtKuiList.JOBU_HANI_SHIKI = null;
                    udtKuiList.KUITO_SHUKIN_ZAI_CD = this.convertStringAndTrim(drList["主筋頭材種"].ToString());
                    udtKuiList.KUITO_SHUKIN_KEI = this.convertInt(drList["主筋頭径"].ToString());
                    udtKuiList.KUITO_SHUKIN_HON = this.convertInt(drList["主筋頭本数"].ToString());
                    udtKuiList.KUITO_SHUKIN_TEI_LEN_SHIKI = this.convertStringAndTrim(drList["主筋頭定着"].ToString());
                    // The head anchorage formula is trimmed first and then passed through
                    // replaceStoL; the foot anchorage formula below goes through the same two
                    // steps.
                    udtKuiList.KUITO_SHUKIN_TEI_LEN_SHIKI = this.replaceStoL(udtKuiList.KUITO_SHUKIN_TEI_LEN_SHIKI);
                    udtKuiList.KUIKYAKU_SHUKIN_ZAI_CD = this.convertStringAndTrim(drList["主筋脚材種"].ToString());
                    udtKuiList.KUIKYAKU_SHUKIN_KEI = this.convertInt(drList["主筋脚径"].ToString());
                    udtKuiList.KUIKYAKU_SHUKIN_HON = this.convertInt(drList["主筋脚本数"].ToString());
                    udtKuiList.KUIKYAKU_SHUKIN_TEI_LEN_SHIKI = this.convertStringAndTrim(drList["主筋脚定着"].ToString());
                    udtKuiList.KUIKYAKU_SHUKIN_TEI_LEN_SHIKI = this.replaceStoL(udtKuiList.KUIKYAKU_SHUKIN_TEI_LEN_SHIKI);
                    udtKuiList.KUITO_HOOP_ZAI_CD = this.convertStringAndTrim(drList["フープ頭材種"].ToString());
                    udtKuiList.KUITO_HOOP_KEI = this.convertInt(drList["フープ頭径"].ToString());
                    udtKuiList.KUITO_HOOP_PITCH = this.convertInt(drList["フープ頭ピッチ"].ToString());
                    udtKuiList.KUIKYAKU_HOOP_ZAI_CD = this.convertStringAndTrim(drList["フープ脚材種"].ToString());
                    udtKuiList.KUIKYAKU_HOOP_KEI = this.convertInt(drList["フープ脚径"].ToString());
                    udtKuiList.KUIKYAKU_HOOP_PITCH = this.convertInt(drList["フープ脚ピッチ"].ToString());
                    udtKuiList.HOKYO_HOOP_ZAI_CD = this.convertStringAndTrim(drList["補強フープ材種"].ToString());
                    udtKuiList.HOKYO_HOOP_KEI = this.convertInt(drList["補強フープ径"].ToString());
                    udtKuiList.HOKYO_HOOP_PITCH = this.convertInt(drList["補強フープピッチ"].ToString());
                    udtKuiList.SPACER_KASHO = this.convertInt(drList["スペーサ個所"].ToString());
                    udtKuiList.SPACER_PITCH = this.convertInt(drList["スペーサピッチ"].ToString());
                    udtKuiList.HOKA_1_ZAI_CD = this.convertStringAndTrim(drList["他鉄筋１材種"].ToString());
                    udtKuiList.HOKA_1_KEI = this.convertInt(drList["他鉄筋１径"].ToString());
                    udtKuiList.HOKA_1_LEN = this.convertInt(drList["他鉄筋１長さ"].ToString());
                    udtKuiList.HOKA_1_HON = this.convertInt(drList["他鉄筋１本数"].ToString());
                    udtKuiList.HOKA_2_ZAI_CD = this.convertStringAndTrim(drList["他鉄筋２材種"].ToString());
                    udtKuiList.HOKA_2_KEI = this.convertInt(drList["他鉄筋２径"].ToString());
                    udtKuiList.HOKA_2_LEN = this.convertInt(drList["他鉄筋２長さ"].ToString());
                    udtKuiList.HOKA_2_HON = this.convertInt(drList["他鉄筋２本数"].ToString());
                    udtKuiList.HOKA_3_ZAI_CD = this.convertStringAndTrim(drList["他鉄筋３材種"].ToString());
                    udtKuiList.HOKA_3_KEI = this.convertInt(drList["他鉄筋３径"].ToString());
                    udtKuiList.HOKA_3_LEN = this.convertInt(drList["他鉄筋３長さ"].ToString());
                    udtKuiList.HOKA_3_HON = this.convertInt(drList["他鉄筋３本数"].ToString());
                    udtKuiList.HOKA_4_ZAI_CD = this.convertStringAndTrim(drList["他鉄筋４材種"].ToString());
                    udtKuiList.HOKA_4_KEI = this.convertInt(drList["他鉄筋４径"].ToString());
                    udtKuiList.HOKA_4_LEN = this.convertInt(drList["他鉄筋４長さ"].ToString());
                    udtKuiList.HOKA_4_HON = this.convertInt(drList["他鉄筋４本数"].ToString());
                    udtKuiList.TGT_LEN_SHIKI = this.convertStringAndTrim(drList["継手長さ"].ToString());
                    udtKuiList.CON_KYODO_CD = this.convertStringAndTrim(drList["コンクリート強度"].ToString());
                    // Display order repeats the key read at the start of the record, so the list
                    // sorts in key order.
                    udtKuiList.HYOJI_JUN = this.convertInt(drList["キー"].ToString());

                    this.KuiList.Add(udtKuiList);
                }
            }
        }

        #endregion

        #region  土工事基準・その他
        /// <summary>
        /// Foundation-work standard records, one per row of the 地業基準 table, filled by
        /// CONVERT_DAT_JIGYO_KIJUN.
        /// </summary>
        public List<UdtJigyoKijun> JigyoKijun { get; private set; }
        /// <summary>
        /// 地業基準の変換
        /// </summary>
        private void CONVERT_DAT_JIGYO_KIJUN()
        {
            // Starts from an empty list on each call; without the 地業基準 table the list stays empty.
            this.JigyoKijun = new List<UdtJigyoKijun>();

            /*
             * 地業基準
             * の変換
             */
            string 地業基準 = "地業基準";
            if (dsOldData.Tables.Contains(地業基準))
            {

                foreach (DataRow drKijun in dsOldData.Tables[地業基準].Rows)
                {
                    //地業基準DataTableに変換後の値を入れる
                    var udtJigyoKijun = new UdtJigyoKijun();

                    udtJigyoKijun.KEY = this.convertInt(drKijun["キー"].ToString());
                    //キーから部位コードへ変換
                    if (udtJigyoKijun.KEY == 2)
                    {
                        udtJigyoKijun.BUI_CD = (int)EnmBuiCode.HARI;
                    }
                    else if (udtJigyoKijun.KEY == 3)
                    {
                        udtJigyoKijun.BUI_CD = (int)EnmBuiCode.KABE;
                    }
                    else if (udtJigyoKijun.KEY == 4)
                    {
                        udtJigyoKijun.BUI_CD = (int)EnmBuiCode.HASHIRA;
                    }
                    else if (udtJigyoKijun.KEY == 5)
                    {
                        udtJigyoKijun.BUI_CD = 13;
                    }
                    //デフォルト
                    else
                    {
                        udtJigyoKijun.BUI_CD = 1;
                    }

                    // Thicknesses and overhang width default to 0 when the column has no
                    // convertible number, so these fields are never null.
                    udtJigyoKijun.SUTE_CON_ATSU = this.convertInt(drKijun["捨てコンクリート厚"].ToString()) ?? 0;
                    udtJigyoKijun.JARI_JIGYO_ATSU = this.convertInt(drKijun["砂利地業厚"].ToString()) ?? 0;
                    udtJigyoKijun.DEHABA = this.convertInt(drKijun["出幅"].ToString()) ?? 0;

                    this.JigyoKijun.Add(udtJigyoKijun);
                }
            }
        }

        /// <summary>
        /// Slab settings for foundation work, one record per row of the 地業部位スラブ table, filled by
        /// CONVERT_DAT_JIGYO_BUI_SLAB.
        /// </summary>
        public List<UdtJigyoBuiSlab> JigyoBuiSlab { get; private set; }
        /// <summary>
        /// 地業部位スラブの変換
        /// </summary>
        private void CONVERT_DAT_JIGYO_BUI_SLAB()
        {
            // Starts from an empty list on each call; without the 地業部位スラブ table the list stays
            // empty.
            this.JigyoBuiSlab = new List<UdtJigyoBuiSlab>();

            /*
             * 地業部位スラブ
             * の変換
             */
            string 地業部位スラブ = "地業部位スラブ";
            if (dsOldData.Tables.Contains(地業部位スラブ))
            {
                foreach (DataRow drBuiSlab in dsOldData.Tables[地業部位スラブ].Rows)
                {
                    //地業部位スラブDataTableに変換後の値を入れる
                    var udtJigyoBuiSlab = new UdtJigyoBuiSlab();

                    udtJigyoBuiSlab.KIGO = this.convertStringAndTrim(drBuiSlab["記号"].ToString());
                    // Each of the three flags becomes false when its column has no convertible
                    // value; the symbol itself may stay null.
                    udtJigyoBuiSlab.SENTAKU_FLG = this.convertBool(drBuiSlab["地業部位"].ToString()) ?? false;
                    udtJigyoBuiSlab.BOUSHITSU_FUYO_FLG = this.convertBool(drBuiSlab["防湿不要"].ToString()) ?? false;
                    udtJigyoBuiSlab.DANNETSU_FUYO_FLG = this.convertBool(drBuiSlab["断熱不要"].ToString()) ?? false;

                    this.JigyoBuiSlab.Add(udtJigyoBuiSlab);
                }
            }
        }
        #endregion

        #region 雑資料計算・その他
        /// <summary>
        /// Exposed with a private setter like the other result lists, so only this class assigns
        /// it.
        /// </summary>
        public List<UdtZatsuShiryoList> ZatsuShiryoList { get; private set; }
        #endregion
    }
}
