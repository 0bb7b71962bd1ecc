/*
 * Converts two legacy tables held in dsOldData into typed lists, with every record marked for
 * insertion. The 雑資料リスト conversion maps each row to one list entry. Integer cells are turned into
 * decimals by fixed divisors along the way. The 雑資料拾い conversion reads its rows in order and keeps
 * a running parent key, so row order decides grouping: a row with 部位 text opens a group, and the
 * rows after it with no 部位 join that group. Each method rebuilds its own lists first, so calling
 * one again discards what it produced before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    public partial class OtherDataBaseRCV9
    {
        /// <summary>
        /// 雑資料
        /// </summary>
        private void CONVERT_DAT_ZATSU_SHIRYO_LIST()
        {
            // The list is replaced before the table check, so when 雑資料リスト is absent the result is
            // an empty list, not null and not the previous contents.
            this.ZatsuShiryoList = new List<UdtZatsuShiryoList>();
            string wTblName = "雑資料リスト";
            if (dsOldData.Tables.Contains(wTblName) == false)
            {
                return;
            }
            // Each row yields exactly one entry, added in the table's row order; no row is skipped
            // or merged.
            foreach (DataRow wRow in dsOldData.Tables[wTblName].Rows)
            {
                UdtZatsuShiryoList wData = new UdtZatsuShiryoList();

                // The キー value is used for both the key and the display order, so the stored order
                // follows the old keys.
                wData.UPDATE_CD = "I";                                     //更新区分
                wData.KEY = convertInt(wRow["キー"].ToString());           //キー
                wData.HYOJI_JUN = convertInt(wRow["キー"].ToString());     //表示順
                wData.SEQ = null;                                          //Seq番号
                wData.BUI_MOJI = convertStringAndTrim(wRow["部位"].ToString());     //部位
                wData.KIGO = convertStringAndTrim(wRow["記号"].ToString());         //記号
                wData.KAI_CD_S = convertStringAndTrim(wRow["階１"].ToString());     //階
                wData.KAI_CD_E = convertStringAndTrim(wRow["階２"].ToString());     //階
                wData.TANI_SHIJI_KBN = convertStringAndTrim(wRow["単位"].ToString());    //単位
                //部位寸法情報
                int? wIntWk;
                //長さ１
                wIntWk = convertInt(wRow["長さ１"].ToString());
                // Lengths are stored as integers scaled by 1000, so 2500 becomes 2.5; a null from
                // convertInt stays null instead of becoming zero.
                wData.KIJUN_SUNPO_LEN_1 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                //長さ２
                wIntWk = convertInt(wRow["長さ２"].ToString());
                wData.KIJUN_SUNPO_LEN_2 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                //コンクリート情報
                wData.CON_KYODO_CD = convertStringAndTrim(wRow["コンクリート強度"].ToString()); //コンクリート強度               
                wIntWk = convertInt(wRow["コンクリート数量"].ToString());
                // Concrete quantity uses a divisor of 100, not 1000, so 1234 becomes 12.34.
                wData.CON_SURYO = wIntWk == null ? null : (decimal?)(wIntWk / 100m);//コンクリート数量
                //型枠情報
                //型枠種別
                wData.KATASHU_CD = convertStringAndTrim(wRow["型枠種別"].ToString());
                //型枠数量
                wIntWk = convertInt(wRow["型枠数量"].ToString());
                // Formwork quantity is scaled by 100 like the concrete quantity: 560 becomes 5.6.
                wData.WAKU_SURYO = wIntWk == null ? null : (decimal?)(wIntWk / 100m);
                //部材情報
                wData.BUZAI_SHUBETSU_KBN = convertStringAndTrim(wRow["部材種別"].ToString());   //部材区分
                wData.NM = convertStringAndTrim(wRow["名称"].ToString());   //雑資料名
                wData.SPIRAL_KBN = convertStringAndTrim(wRow["スパイラル指示"].ToString());  //スパイラル
                //鉄筋情報
                wData.TEKIN_ZAI_CD = convertStringAndTrim(wRow["材種"].ToString());       //材種
                wData.KEI_1 = convertInt(wRow["径１"].ToString()); //径１
                wData.KEI_2 = convertInt(wRow["径２"].ToString()); //径２

                wIntWk = convertInt(wRow["鉄筋長さ"].ToString());
                // Rebar length is also divided by 100, so 350 becomes 3.5, unlike the 1000 divisor
                // used for the member lengths above.
                wData.TEKIN_LEN = wIntWk == null ? null : (decimal?)(wIntWk / 100m); //鉄筋長さ
                //「定着長さ」一桁目未満の小数があるか確認。
                int wIntTmp = 0;
                wData.TEI_LEN_SHIKI = convertStringAndTrim(wRow["定着長さ"].ToString());
                // replaceStoL runs before the integer test, so the test sees its output rather
                // than the raw cell text.
                wData.TEI_LEN_SHIKI = replaceStoL(wData.TEI_LEN_SHIKI);
                // Only text that parses wholly as an integer is multiplied by 10, so "15" becomes
                // "150"; text that fails Int32.TryParse, such as an expression or a value with a
                // decimal point, is kept as it is.
                if (wData.TEI_LEN_SHIKI != null && Int32.TryParse(wData.TEI_LEN_SHIKI, out wIntTmp) == true)
                {
                    wData.TEI_LEN_SHIKI = (wIntTmp * 10).ToString();
                }
                //「継手長さ」一桁目未満の小数があるか確認。
                wData.TGT_LEN_SHIKI = convertStringAndTrim(wRow["継手長さ"].ToString());
                // The same rule as for 定着長さ applies here; wIntTmp is reused, and TryParse
                // overwrites it on each call.
                wData.TGT_LEN_SHIKI = replaceStoL(wData.TGT_LEN_SHIKI);
                if (wData.TGT_LEN_SHIKI != null && Int32.TryParse(wData.TGT_LEN_SHIKI, out wIntTmp) == true)
                {
                    wData.TGT_LEN_SHIKI = (wIntTmp * 10).ToString();
                }
                // Only a value whose last character is not a space is divided by 10, so "125"
                // becomes 12.5; a value ending in a space is taken as it stands. An empty cell is
                // also taken as it stands.
                string strTGT_KASHO = wRow["継手箇所"].ToString();                   //継手箇所
                //スペースの場合はスルー
                //文字列最後にスペースがあるか否か
                if (strTGT_KASHO.Length > 0 && strTGT_KASHO.Substring(strTGT_KASHO.Length - 1, 1) != " ")
                {
                    //スペースでない場合、convertしたものを10で割る
                    wData.TGT_KASHO = convertDecimal(strTGT_KASHO) / 10;
                }
                else
                {
                    // The trailing-space test above looks at the raw, untrimmed cell text, so a
                    // single trailing space is enough to skip the division by 10.
                    wData.TGT_KASHO = convertDecimal(strTGT_KASHO);
                }

                // Counts and the row colour are copied as plain integers with no scaling.
                wData.HON = convertInt(wRow["真数"].ToString());                               //本数
                wData.KASHO = convertInt(wRow["個所"].ToString());                             //個所
                wData.BAISU = convertInt(wRow["倍数"].ToString());                             //倍数
                wData.ROW_COLOR = convertInt(wRow["行色属性"].ToString());                    //行色属性
                wData.MEMO = null; //メモ

                ZatsuShiryoList.Add(wData);
                
            }
        }

        /// <summary>
        /// 雑資料拾いの取り合い情報
        /// </summary>
        public List<UdtZatsuShiryoToriInfo> ZatsuShiryoToriInfo { get; private set; }
        /// <summary>
        /// 雑資料拾い情報
        /// </summary>
        public List<UdtZatsuShiryoHiroi> ZatsuShiryoHiroi { get; private set; }

        /// <summary>
        /// 雑資料拾い
        /// </summary>
        private void CONVERT_DAT_ZATSU_SHIRYO_HIROI()
        {
            // Both lists are replaced before the table check, so a missing 雑資料拾い table leaves them
            // empty.
            this.ZatsuShiryoToriInfo = new List<UdtZatsuShiryoToriInfo>();
            this.ZatsuShiryoHiroi = new List<UdtZatsuShiryoHiroi>();

            string wTblName = "雑資料拾い";
            if (dsOldData.Tables.Contains(wTblName) == false)
            {
                return;
            }
            // Holds the キー of the most recent header row; the initial 0 means no header has been
            // seen yet, and the child branch below tests for it.
            int? wParentKey = 0;

            // Starts as an empty placeholder and is replaced by each header's record, so child
            // rows read INPUT_KBN from the latest header.
            UdtZatsuShiryoToriInfo wLastToriInfoData = new UdtZatsuShiryoToriInfo();
            foreach (DataRow wRow in dsOldData.Tables[wTblName].Rows)
            {
                // A row whose trimmed 部位 begins with "**" is skipped completely; every other row
                // is a header when 部位 converts to non-null text, and a child when it converts to
                // null.
                if (convertStringAndTrim(wRow["部位"].ToString()) == null
                    || convertStringAndTrim(wRow["部位"].ToString()).Length < 2
                    || convertStringAndTrim(wRow["部位"].ToString()).Substring(0, 2) != "**")
                {
                    if (convertStringAndTrim(wRow["部位"].ToString()) != null)
                    {
                        //取り合い番号の退避
                        wParentKey = convertInt(wRow["キー"].ToString());
                        //取り合い情報登録
                        UdtZatsuShiryoToriInfo wToriInfoData = new UdtZatsuShiryoToriInfo();
                        wToriInfoData.UPDATE_CD = "I";                                     //更新区分
                        wToriInfoData.TORI_KEY = convertInt(wRow["キー"].ToString());      //取り合い番号
                        wToriInfoData.HYOJI_JUN = convertInt(wRow["キー"].ToString());     //表示順
                        // Every header gets input category "2", and its hiroi rows copy that
                        // value.
                        wToriInfoData.INPUT_KBN = "2";                                     //入力区分
                        wToriInfoData.ROW_COLOR = convertInt(wRow["行色属性"].ToString()); //行色属性
                        wToriInfoData.KUTAI_KBN_CD = convertInt(wRow["躯体区分"].ToString()); //躯体区分
                        wToriInfoData.BUI_MOJI = convertStringAndTrim(wRow["部位"].ToString());     //部位文字
                        wToriInfoData.KIGO = convertStringAndTrim(wRow["記号"].ToString());         //条件
                        wToriInfoData.KAI_CD_S = convertStringAndTrim(wRow["階１"].ToString());     //階開始
                        wToriInfoData.KAI_CD_E = convertStringAndTrim(wRow["階２"].ToString());     //階終了
                        wToriInfoData.TORI_NM = convertStringAndTrim(wRow["場所名"].ToString());    //取り合い場所
                        wToriInfoData.MEMO = null;    //メモ
                        wToriInfoData.SEQ = null;                                          //Seq番号

                        ZatsuShiryoToriInfo.Add(wToriInfoData);
                        // Remembered so that the child rows that follow take their INPUT_KBN from
                        // this header.
                        wLastToriInfoData = wToriInfoData;

                        //1行目は必ず取り合い情報として登録する
                        //取り合い情報、拾いに登録する名称が違うだけで中身は一緒
                        int? wKey = convertInt(wRow["キー"].ToString());

                        //拾いの登録
                        UdtZatsuShiryoHiroi wHiroiData = new UdtZatsuShiryoHiroi();
                        wHiroiData.UPDATE_CD = "I";                                     //更新区分
                        // A header also produces its own hiroi record whose TORI_KEY equals its
                        // own キー, so the first pick-up row of each group is the header row itself.
                        wHiroiData.TORI_KEY = wParentKey;      //取り合い番号
                        wHiroiData.HIROI_KEY = convertInt(wRow["キー"].ToString());      //拾い番号
                        wHiroiData.HYOJI_JUN = convertInt(wRow["キー"].ToString());     //表示順
                        wHiroiData.INPUT_KBN = wToriInfoData.INPUT_KBN;                 //入力区分
                        wHiroiData.ROW_COLOR = convertInt(wRow["行色属性"].ToString());    //行色属性
                        wHiroiData.MINUS_SHIJI = convertStringAndTrim(wRow["符号"].ToString()); //マイナス指示
                        //数量
                        int? wIntWk;
                        wIntWk = convertInt(wRow["長さ１"].ToString());
                        wHiroiData.LEN_1 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                        wIntWk = convertInt(wRow["長さ２"].ToString());
                        wHiroiData.LEN_2 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                        wHiroiData.KASHO = convertInt(wRow["個所"].ToString());
                        wHiroiData.BAISU = convertInt(wRow["倍数"].ToString());
                        wHiroiData.SEQ = null;                                          //Seq番号
                        // The header's hiroi MEMO stays null because its 場所名 already went into
                        // TORI_NM of the tori-info record.
                        wHiroiData.MEMO = null;    //メモ
                        ZatsuShiryoHiroi.Add(wHiroiData);

                    }
                    else
                    {
                        //2行目以降で拾い情報
                        if (wParentKey != 0)
                        {
                            // Child rows reach here only once a header has set wParentKey to a
                            // non-zero value, so rows before the first header are dropped without
                            // any record. Rows after a header whose キー gives 0 are dropped the
                            // same way.
                            int? wKey = convertInt(wRow["キー"].ToString());
                           
                            UdtZatsuShiryoHiroi wHiroiData = new UdtZatsuShiryoHiroi();
                            wHiroiData.UPDATE_CD = "I";                                     //更新区分
                            // Every child is attached to the latest header above it, so a child
                            // row moved in the table can land in a different group.
                            wHiroiData.TORI_KEY = wParentKey;      //取り合い番号
                            wHiroiData.HIROI_KEY = convertInt(wRow["キー"].ToString());      //拾い番号
                            wHiroiData.HYOJI_JUN = convertInt(wRow["キー"].ToString());     //表示順
                            // In practice this is "2", because wLastToriInfoData has already been
                            // replaced by a header's record whenever this branch runs.
                            wHiroiData.INPUT_KBN = wLastToriInfoData.INPUT_KBN;             //入力区分
                            wHiroiData.ROW_COLOR = convertInt(wRow["行色属性"].ToString());    //行色属性
                            wHiroiData.MINUS_SHIJI = convertStringAndTrim(wRow["符号"].ToString()); //マイナス指示
                            int? wIntWk;
                            wIntWk = convertInt(wRow["長さ１"].ToString());
                            wHiroiData.LEN_1 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                            wIntWk = convertInt(wRow["長さ２"].ToString());
                            wHiroiData.LEN_2 = wIntWk == null ? null : (decimal?)(wIntWk / 1000m);
                            wHiroiData.KASHO = convertInt(wRow["個所"].ToString());
                            wHiroiData.BAISU = convertInt(wRow["倍数"].ToString());
                            wHiroiData.SEQ = null;  //Seq番号
                            wHiroiData.MEMO = convertStringAndTrim(wRow["場所名"].ToString());    //場所名称も拾い情報にコピーする
                            ZatsuShiryoHiroi.Add(wHiroiData);
                        }
                    }

                }
               

            }

 
        }




        /// <summary>
        /// 雑資料データが存在するか否か
        /// </summary>
        public Boolean ShiryoFlg { get; set; }

        /// <summary>
        /// 仕料チェック
        /// </summary>
        private void CHK_DAT_SHIRYO()
        {

        }
        
    }
}
