/*
 * Converts the old-format tables held in dsOldData into typed lists of stair data. Each row of the
 * stair list table becomes one UdtKaidanList. The stair pick-up table is split into header records
 * (UdtKaidanToriInfo) and detail records (UdtKaidanHiroi). Both conversions rebuild their lists
 * from scratch, and a list is left empty rather than null when its source table is absent. In the
 * pick-up conversion, a row with a symbol opens a new header along with its first detail. Each
 * following row without a symbol is attached to that header through the key and input class the
 * loop remembers.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER.OtherDataBase
{
    public  partial class OtherDataBaseRCV9
    {
        #region 階段リストを設定するメソッド
        /// <summary>
        /// 階段リストを設定するメソッド
        /// </summary>
        public List<UdtKaidanList> KaidanList { get; private set; }
        /// <summary>
        /// Produces one UdtKaidanList per row of 階段リスト and marks each as an insert through
        /// UPDATE_CD "I". Cell values go through the class's convertInt, convertStringAndTrim and
        /// convertBool helpers, so blank or unreadable cells take whatever those helpers return.
        /// </summary>
        private void CONVERT_DAT_KAIDAN_LIST()
        {
            // The list is replaced before the table check, so a repeated call discards earlier
            // results and callers never see null.
            KaidanList = new List<UdtKaidanList>();
            string tableNm = "階段リスト";
            // A missing table is not an error; the method simply leaves KaidanList empty.
            if (dsOldData.Tables.Contains(tableNm))
            {
                UdtKaidanList udt = null;
                // Rows are added in the DataTable's row order, with no sorting or filtering.
                foreach (DataRow dr in dsOldData.Tables[tableNm].Rows)
                {
                    // A fresh object is needed for each row because every one is added to the
                    // list; reusing one instance would make all entries share the last row's
                    // values.
                    udt = new UdtKaidanList();
                    udt.UPDATE_CD = "I";
                    udt.KEY = convertInt(dr["キー"].ToString());
                    // The display order is taken from the same key column as KEY, so entries keep
                    // the order of their old keys.
                    udt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                    udt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                    udt.KIGO = convertStringAndTrim(dr["記号"].ToString());
                    udt.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                    udt.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                    // MEMO and SEQ have no source column and are set to null explicitly.
                    udt.MEMO = null;
                    udt.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                    udt.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                    udt.SHUKEI_BUI_MOJI  = convertStringAndTrim(dr["集計部位"].ToString());
                    // convertBool yields a nullable result, and when it returns null the flag
                    // becomes false rather than null.
                    udt.KIGO_PRINT_FLG = convertBool(dr["記号印刷"].ToString()) ?? false;
                    udt.KEIJO_KBN = convertStringAndTrim(dr["リスト指示"].ToString());
                    udt.FUMIZURA = convertInt(dr["踏面"].ToString());
                    udt.KEAGE = convertInt(dr["蹴上"].ToString());
                    udt.ATSU = convertInt(dr["厚"].ToString());
                    udt.TOSHI_SHIJI_KBN = convertStringAndTrim(dr["ＳＷ指示"].ToString());
                    udt.TOSHI_UWA_ZAI_CD = convertStringAndTrim(dr["通し筋上材種"].ToString());
                    udt.TOSHI_UWA_KEI = convertInt(dr["通し筋上径"].ToString());
                    udt.TOSHI_UWA_PITCH = convertInt(dr["通し筋上ピッチ"].ToString());
                    udt.TOSHI_SHITA_ZAI_CD = convertStringAndTrim(dr["通し筋下材種"].ToString());
                    udt.TOSHI_SHITA_KEI = convertInt(dr["通し筋下径"].ToString());
                    udt.TOSHI_SHITA_PITCH = convertInt(dr["通し筋下ピッチ"].ToString());
                    udt.INAZUMA_1_ZAI_CD  = convertStringAndTrim(dr["イナズマ１材種"].ToString());
                    udt.INAZUMA_1_KEI  = convertInt(dr["イナズマ１径"].ToString());
                    udt.INAZUMA_1_PITCH = convertInt(dr["イナズマ１ピッチ"].ToString());
                    udt.INAZUMA_2_ZAI_CD  = convertStringAndTrim(dr["イナズマ２材種"].ToString());
                    udt.INAZUMA_2_KEI  = convertInt(dr["イナズマ２径"].ToString());
                    udt.INAZUMA_2_PITCH = convertInt(dr["イナズマ２ピッチ"].ToString());
                    udt.DANKIN_UWA_ZAI_CD_1  = convertStringAndTrim(dr["段筋上材種１"].ToString());
                    udt.DANKIN_UWA_KEI_1 = convertInt(dr["段筋上径１"].ToString());
                    udt.DANKIN_UWA_HON = convertInt(dr["段筋上本数"].ToString());
                    udt.DANKIN_UWA_ZAI_CD_2  = convertStringAndTrim(dr["段筋上材種２"].ToString());
                    udt.DANKIN_UWA_KEI_2 = convertInt(dr["段筋上径２"].ToString());
                    udt.DANKIN_UWA_PITCH = convertInt(dr["段筋上ピッチ"].ToString());
                    udt.DANKIN_SHITA_ZAI_CD_1  = convertStringAndTrim(dr["段筋下材種１"].ToString());
                    udt.DANKIN_SHITA_KEI_1 = convertInt(dr["段筋下径１"].ToString());
                    udt.DANKIN_SHITA_HON = convertInt(dr["段筋下本数"].ToString());
                    udt.DANKIN_SHITA_ZAI_CD_2  = convertStringAndTrim(dr["段筋下材種２"].ToString());
                    udt.DANKIN_SHITA_KEI_2 = convertInt(dr["段筋下径２"].ToString());
                    udt.DANKIN_SHITA_PITCH = convertInt(dr["段筋下ピッチ"].ToString());
                    udt.TTHOKYO_1_ZAI_CD  = convertStringAndTrim(dr["縦補強１材種"].ToString());
                    udt.TTHOKYO_1_KEI = convertInt(dr["縦補強１径"].ToString());
                    // Both vertical reinforcement lengths are stored at ten times the old value,
                    // so 45 in the source becomes 450. No other column in this mapping is scaled
                    // this way.
                    udt.TTHOKYO_1_LEN = convertInt(dr["縦補強１長さ"].ToString()) * 10;
                    udt.TTHOKYO_1_HON = convertInt(dr["縦補強１本数"].ToString());
                    udt.TTHOKYO_2_ZAI_CD  = convertStringAndTrim(dr["縦補強２材種"].ToString());
                    udt.TTHOKYO_2_KEI = convertInt(dr["縦補強２径"].ToString());
                    udt.TTHOKYO_2_LEN = convertInt(dr["縦補強２長さ"].ToString()) * 10;
                    udt.TTHOKYO_2_HON = convertInt(dr["縦補強２本数"].ToString());
                    udt.NANA_HOKYO_1_ZAI_CD  = convertStringAndTrim(dr["斜補強１材種"].ToString());
                    udt.NANA_HOKYO_1_KEI = convertInt(dr["斜補強１径"].ToString());
                    udt.NANA_HOKYO_1_HON = convertInt(dr["斜補強１本数"].ToString()); 
                    udt.NANA_HOKYO_2_ZAI_CD  = convertStringAndTrim(dr["斜補強２材種"].ToString());
                    udt.NANA_HOKYO_2_KEI = convertInt(dr["斜補強２径"].ToString());
                    udt.NANA_HOKYO_2_HON = convertInt(dr["斜補強２本数"].ToString());
                    udt.ODORI_ATSU = convertInt(dr["踊り場厚"].ToString());
                    udt.ODORI_SHIJI_KBN  = convertStringAndTrim(dr["踊り場ＳＷ指示"].ToString());
                    udt.ODORI_TANPEN_UWA_ZAI_CD_1  = convertStringAndTrim(dr["短辺上材種１"].ToString());
                    udt.ODORI_TANPEN_UWA_KEI_1 = convertInt(dr["短辺上径１"].ToString());
                    udt.ODORI_TANPEN_UWA_ZAI_CD_2  = convertStringAndTrim(dr["短辺上材種２"].ToString());
                    udt.ODORI_TANPEN_UWA_KEI_2 = convertInt(dr["短辺上径２"].ToString());
                    udt.ODORI_TANPEN_UWA_PITCH = convertInt(dr["短辺上ピッチ"].ToString());
                    udt.ODORI_TANPEN_SHITA_ZAI_CD_1  = convertStringAndTrim(dr["短辺下材種１"].ToString());
                    udt.ODORI_TANPEN_SHITA_KEI_1 = convertInt(dr["短辺下径１"].ToString());
                    udt.ODORI_TANPEN_SHITA_ZAI_CD_2  = convertStringAndTrim(dr["短辺下材種２"].ToString());
                    udt.ODORI_TANPEN_SHITA_KEI_2 = convertInt(dr["短辺下径２"].ToString());
                    udt.ODORI_TANPEN_SHITA_PITCH = convertInt(dr["短辺下ピッチ"].ToString());
                    udt.ODORI_CHOHEN_UWA_ZAI_CD_1  = convertStringAndTrim(dr["長辺上材種１"].ToString());
                    udt.ODORI_CHOHEN_UWA_KEI_1 = convertInt(dr["長辺上径１"].ToString());
                    udt.ODORI_CHOHEN_UWA_ZAI_CD_2  = convertStringAndTrim(dr["長辺上材種２"].ToString());
                    udt.ODORI_CHOHEN_UWA_KEI_2 = convertInt(dr["長辺上径２"].ToString());
                    udt.ODORI_CHOHEN_UWA_PITCH = convertInt(dr["長辺上ピッチ"].ToString());
                    udt.ODORI_CHOHEN_SHITA_ZAI_CD_1  = convertStringAndTrim(dr["長辺下材種１"].ToString());
                    udt.ODORI_CHOHEN_SHITA_KEI_1 = convertInt(dr["長辺下径１"].ToString());
                    udt.ODORI_CHOHEN_SHITA_ZAI_CD_2  = convertStringAndTrim(dr["長辺下材種２"].ToString());
                    udt.ODORI_CHOHEN_SHITA_KEI_2 = convertInt(dr["長辺下径２"].ToString());
                    udt.ODORI_CHOHEN_SHITA_PITCH = convertInt(dr["長辺下ピッチ"].ToString());
                    udt.SEQ = null;
                    KaidanList.Add(udt);
                }
            }
        }
        #endregion

        #region 階段拾いを設定するメソッド

        /// <summary>
        /// 階段拾い情報を設定するメソッド
        /// </summary>
        public List<UdtKaidanToriInfo> KaidanToriInfo { get; private set; }

        /// <summary>
        /// 階段スパンを設定するメソッド
        /// </summary>
        public List<UdtKaidanHiroi> KaidanHiroi { get; private set; }
        /// <summary>
        /// Walks the 階段拾い rows with a small state machine in which oldTORI_KEY and udtTop hold the
        /// most recent header, so the output depends on row order. Every header row also yields a
        /// detail record for itself. As a result, KaidanHiroi gets one entry per accepted row,
        /// while KaidanToriInfo gets one per header.
        /// </summary>
        private void CONVERT_DAT_KAIDAN_TORI_HIROI()
        {
            // Both lists are recreated on every call, so earlier results are discarded and a
            // missing table leaves them empty rather than null.
            KaidanToriInfo = new List<UdtKaidanToriInfo>();
            KaidanHiroi = new List<UdtKaidanHiroi>();
            string tableNm = "階段拾い";
            if (dsOldData.Tables.Contains(tableNm))
            {
                // Starting at 0 marks that no header has been seen yet; the continuation branch
                // checks for this value to drop symbol-less rows that come before the first
                // header.
                int? oldTORI_KEY = 0;
                UdtKaidanToriInfo udtTop = new UdtKaidanToriInfo();
                UdtKaidanHiroi udt = null;
                string kigo = null;
                foreach (DataRow dr in dsOldData.Tables[tableNm].Rows)
                {
                    kigo = convertStringAndTrim(dr["記号"].ToString());
                    // A symbol beginning with two asterisks marks a row that is ignored entirely.
                    // It does not update oldTORI_KEY or udtTop, so symbol-less rows after it still
                    // attach to the previous header. The Length check keeps Substring from
                    // throwing on a one-character symbol.
                    if(kigo!=null && kigo.Length>=2 && "**" == kigo.Substring(0, 2))
                    {
                        //現状はスキップ
                    }else if(kigo!=null){
                        // Remembered for the symbol-less rows that follow, which take this key as
                        // their TORI_KEY.
                        oldTORI_KEY = convertInt(dr["キー"].ToString());

                        udtTop = new UdtKaidanToriInfo();
                        udtTop.UPDATE_CD = "I";
                        udtTop.TORI_KEY = convertInt(dr["キー"].ToString());
                        udtTop.HYOJI_JUN = convertInt(dr["キー"].ToString());
                        udtTop.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                        // A row whose 行色属性 equals the class's Red value gets input class "2", and
                        // any other colour gets "1". Every continuation row under this header
                        // copies the same value.
                        if (udtTop.ROW_COLOR == this.Red)
                        {
                            udtTop.INPUT_KBN = "2";
                        }
                        else
                        {
                            udtTop.INPUT_KBN = "1";
                        }
                        udtTop.KUTAI_KBN_CD = convertInt(dr["躯体区分"].ToString());
                        udtTop.KIGO = convertStringAndTrim(dr["記号"].ToString());
                        udtTop.KAI_CD_S = convertStringAndTrim(dr["階１"].ToString());
                        udtTop.KAI_CD_E = convertStringAndTrim(dr["階２"].ToString());
                        udtTop.TORI_NM = convertStringAndTrim(dr["場所名"].ToString());
                        udtTop.MEMO = null;
                        udtTop.SEQ = null;
                        KaidanToriInfo.Add(udtTop);

                        // The header row's own span data goes into a detail record whose TORI_KEY
                        // and HIROI_KEY are both this row's key, linking it to the header just
                        // added.
                        udt = new UdtKaidanHiroi();
                        udt.UPDATE_CD = "I";
                        udt.TORI_KEY = oldTORI_KEY;
                        udt.HIROI_KEY = convertInt(dr["キー"].ToString());
                        udt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                        udt.INPUT_KBN = udtTop.INPUT_KBN;
                        udt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                        udt.JOIN_KBN = convertStringAndTrim(dr["接続指示"].ToString());
                        udt.DAN_LEN = convertInt(dr["長さ"].ToString());
                        udt.DAN_TAKASA = convertInt(dr["高さ"].ToString());
                        // Width is not copied directly: the 巾, 左 and 右 cells are converted
                        // separately and combined by convertIntDanSlabHaba.
                        udt.DAN_HABA = convertIntDanSlabHaba(convertInt(dr["巾"].ToString()), convertInt(dr["左"].ToString()), convertInt(dr["右"].ToString()));
                        udt.DAN_KABE_ATSU_HIDARI = convertInt(dr["壁厚左"].ToString());
                        udt.DAN_KABE_ATSU_MIGI = convertInt(dr["壁厚右"].ToString());
                        udt.DAN_DANSU = convertInt(dr["段数"].ToString());
                        udt.DAN_KASHO = convertInt(dr["個所"].ToString());
                        udt.ODORI_TANPEN_JOIN_KBN = convertStringAndTrim(dr["短辺接続指示"].ToString());
                        udt.ODORI_TANPEN_LEN = convertInt(dr["短辺長さ"].ToString());
                        udt.ODORI_CHOHEN_JOIN_KBN = convertStringAndTrim(dr["長辺接続指示"].ToString());
                        udt.ODORI_CHOHEN_LEN = convertInt(dr["長辺長さ"].ToString());
                        udt.ODORI_TOME_LEN = convertInt(dr["止型枠"].ToString());
                        udt.ODORI_KASHO = convertInt(dr["踊場個所"].ToString());
                        udt.ID = convertInt(dr["ＩＤ"].ToString());
                        udt.SEQ = null;
                        KaidanHiroi.Add(udt);
                    }else
                    {
                        // The row is skipped only while oldTORI_KEY is exactly 0, which is its
                        // starting value or a header key that converted to 0. If a header key
                        // converted to null, the rows after it are still added, with a null
                        // TORI_KEY.
                        if (!(oldTORI_KEY == 0 && oldTORI_KEY != null))
                        {
                            udt = new UdtKaidanHiroi();
                            udt.UPDATE_CD = "I";
                            udt.TORI_KEY = oldTORI_KEY;
                            // HIROI_KEY is this row's own key, while TORI_KEY points back to the
                            // header. For example, after a header with key 10, a continuation row
                            // with key 11 gets TORI_KEY 10 and HIROI_KEY 11.
                            udt.HIROI_KEY = convertInt(dr["キー"].ToString());
                            udt.HYOJI_JUN = convertInt(dr["キー"].ToString());
                            // INPUT_KBN comes from the remembered header, not from this row's own
                            // colour, so a detail row keeps its header's class even if its 行色属性
                            // differs.
                            udt.INPUT_KBN = udtTop.INPUT_KBN;
                            udt.ROW_COLOR = convertInt(dr["行色属性"].ToString());
                            udt.JOIN_KBN = convertStringAndTrim(dr["接続指示"].ToString());
                            udt.DAN_LEN = convertInt(dr["長さ"].ToString());
                            udt.DAN_TAKASA = convertInt(dr["高さ"].ToString());
                            // Width is built the same way as in the header-row detail, through
                            // convertIntDanSlabHaba from the 巾, 左 and 右 cells.
                            udt.DAN_HABA = convertIntDanSlabHaba(convertInt(dr["巾"].ToString()), convertInt(dr["左"].ToString()), convertInt(dr["右"].ToString()));
                            udt.DAN_KABE_ATSU_HIDARI = convertInt(dr["壁厚左"].ToString());
                            udt.DAN_KABE_ATSU_MIGI = convertInt(dr["壁厚右"].ToString());
                            udt.DAN_DANSU = convertInt(dr["段数"].ToString());
                            udt.DAN_KASHO = convertInt(dr["個所"].ToString());
                            udt.ODORI_TANPEN_JOIN_KBN = convertStringAndTrim(dr["短辺接続指示"].ToString());
                            udt.ODORI_TANPEN_LEN = convertInt(dr["短辺長さ"].ToString());
                            udt.ODORI_CHOHEN_JOIN_KBN = convertStringAndTrim(dr["長辺接続指示"].ToString());
                            udt.ODORI_CHOHEN_LEN = convertInt(dr["長辺長さ"].ToString());
                            udt.ODORI_TOME_LEN = convertInt(dr["止型枠"].ToString());
                            udt.ODORI_KASHO = convertInt(dr["踊場個所"].ToString());
                            udt.ID = convertInt(dr["ＩＤ"].ToString());
                            udt.SEQ = null;
                            // This mapping repeats the header-row detail block field for field, so
                            // a change to the detail columns has to be made in both places to keep
                            // header and continuation details alike.
                            KaidanHiroi.Add(udt);
                        }
                    }

                }

                
            }

        }
        #endregion

        #region 雑打ち基準を設定するメソッド
        /// <summary>
        /// 雑打ち基準情報を設定します
        /// </summary>
        public List<UdtZatsuKijun> ZatsuKijun { get;private set; }
        #endregion

    }
}
