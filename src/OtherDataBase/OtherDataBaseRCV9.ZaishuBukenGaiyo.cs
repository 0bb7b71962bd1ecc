/*
 * Converts tables of the DataSet held in dsOldData into typed lists and scalar properties of this
 * partial class. Each method looks its table up by name and, when the table exists, maps every row
 * through the convert helpers. It applies defaults with ?? wherever a helper yields null. When the
 * table is absent, the list is left empty. The CONVERT_MST_* and CONVERT_DAT_* methods assign the
 * same properties ConKyodo, KatawakuShubetsu, TekinZaishu, WireZaishu and YosetsuZaishu, so
 * whichever of a pair runs later decides the list's contents. Several master conversions fetch
 * their objects from the update* lists instead of creating them. CONVERT_DAT_BUKEN_GAIYO also
 * fills KokusaiTekinFlg, KuniCd, CalcKijunCd and KijunCd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_SERVER.OtherDataBase
{
    /// <summary>
    /// 他社データベース変換RCV9
    /// </summary>
    public partial class OtherDataBaseRCV9
    {
        #region DataSet
        /// <summary>
        /// コンクリートを取得する
        /// </summary>
        private void CONVERT_MST_CON_KYODO()
        {
            // コンクリート
            ConKyodo = new List<UdtConKyodo>();
            // When this table is absent, ConKyodo stays the empty list created just above, and
            // that replaces any list that CONVERT_DAT_CON_KYODO built earlier.
            string tableName = "コンクリート名称";

            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    string conKyodoCd = convertStringAndTrim(dr["コンクリート強度"].ToString());
                    // The trimmed strength code is the lookup key into updateConKyodo. A code with
                    // no match there makes First throw InvalidOperationException, so every row's
                    // code must already exist in that list.
                    UdtConKyodo conKyodo = updateConKyodo.Where(x => x.CON_KYODO_CD == conKyodoCd).First();
                    conKyodo.CON_KYODO_CD = conKyodoCd;
                    // HYOJUN_NM is never left null, because a null result becomes an empty string.
                    // HENKO_NM keeps null, which lets the SENTAKU_FLG test below tell a missing
                    // change name apart from a present one.
                    conKyodo.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    conKyodo.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    conKyodo.KEIRYO_FLG = convertBool(dr["軽量"].ToString()) ?? false;
                    conKyodo.COMPASS_OUTPUT_NM = convertStringAndTrim(dr["ＣＰ名称"].ToString());
                    // A row counts as selected only when it carries a change name. A null HENKO_NM
                    // gives false, and any non-null text gives true.
                    conKyodo.SENTAKU_FLG = conKyodo.HENKO_NM != null;
                    ConKyodo.Add(conKyodo);
                }
            }
        }

        /// <summary>
        /// ワイヤー材種を取得する
        /// </summary>
        private void CONVERT_MST_WIRE_ZAISHU()
        {
            // Unlike the lookups in the strength and form-type conversions, each row here yields a
            // new object. Both names default to an empty string, so WireZaishu entries never hold
            // a null name.
            WireZaishu = new List<UdtWireZaishu>(); ;
            string tableName = "ワイヤー名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtWireZaishu wireZaishu = new UdtWireZaishu();
                    wireZaishu.WIRE_CD = convertStringAndTrim(dr["ワイヤーコード"].ToString());
                    wireZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    wireZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString()) ?? string.Empty;
                    WireZaishu.Add(wireZaishu);
                }
            }
        }

        /// <summary>
        /// 外構名称を取得する
        /// </summary>
        private void CONVERT_MST_GAIKO_NM()
        {
            GaikoNm = new List<UdtGaikoNm>();
            string tableName = "外構名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtGaikoNm gaikoNm = new UdtGaikoNm();
                    // No default is applied here, so whatever convertInt returns for the code,
                    // including null, is stored as is.
                    gaikoNm.GAIKO_CD = convertInt(dr["外構コード"].ToString());
                    gaikoNm.GAIKO_NM = convertStringAndTrim(dr["名称"].ToString());
                    GaikoNm.Add(gaikoNm);
                }
            }
        }

        /// <summary>
        /// 躯体区分名称を取得する
        /// </summary>
        private void CONVERT_MST_KUTAI_KBN_NM()
        {
            KutaiKbnNm = new List<UdtKutaiKbnNm>();
            string tableName = "躯体区分名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    int? kutaiKbnCd = convertInt(dr["躯体区分コード"].ToString());
                    // kutaiKbnCd is nullable, so a null code matches only entries whose
                    // KUTAI_KBN_CD is also null. When nothing matches, First throws, so every code
                    // in the table must exist in updateKutaiKbnNm.
                    UdtKutaiKbnNm kutaiKbnNm = updateKutaiKbnNm.Where(x => x.KUTAI_KBN_CD == kutaiKbnCd).First();
                    kutaiKbnNm.KUTAI_KBN_CD = kutaiKbnCd;
                    kutaiKbnNm.KUTAI_KBN_NM = convertStringAndTrim(dr["名称"].ToString());
                    KutaiKbnNm.Add(kutaiKbnNm);
                }
            }
        }

        /// <summary>
        /// 型枠種別を取得する
        /// </summary>
        private void CONVERT_MST_KATAWAKU_SHUBETSU()
        {
            KatawakuShubetsu = new List<UdtKatawakuShubetsu>();
            string tableName = "型枠名称";

            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    // 型枠種別はコピーＤＢを漢字６ｋで正しく取得出来ない為、正しい値を入れ直す
                    string katawakuShubetsuCd = convertStringAndTrim(dr["型枠種別"].ToString());
                    // Same lookup rule as for the strength codes: each 型枠種別 value must already
                    // exist in updateKatawakuShubetsu, or First throws InvalidOperationException.
                    UdtKatawakuShubetsu katawakuShubetsu = updateKatawakuShubetsu.Where(x => x.KATASHU_CD == katawakuShubetsuCd).First();
                    katawakuShubetsu.KATASHU_CD = katawakuShubetsuCd;
                    katawakuShubetsu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    katawakuShubetsu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    // As with concrete strengths, a form type is marked selected only when its
                    // change name is not null.
                    katawakuShubetsu.SENTAKU_FLG = katawakuShubetsu.HENKO_NM != null;
                    KatawakuShubetsu.Add(katawakuShubetsu);
                }
            }
        }

        /// <summary>
        /// 国名称を取得する
        /// </summary>
        public List<UdtKuniKijunNm> KuniKijunNm { get; private set; }
        /// <summary>
        /// The trimmed country code passes through convertKuniCd, the same mapping
        /// CONVERT_DAT_BUKEN_GAIYO applies to its 国コード column, so this list and KuniCd hold codes
        /// in one form.
        /// </summary>
        private void CONVERT_MST_KUNI_KIJUN_NM()
        {
            KuniKijunNm = new List<UdtKuniKijunNm>();
            string tableName = "国名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtKuniKijunNm kuniKijunNm = new UdtKuniKijunNm();
                    kuniKijunNm.KUNI_CD = convertKuniCd(convertStringAndTrim(dr["国コード"].ToString()));
                    kuniKijunNm.KUNI_NM = convertStringAndTrim(dr["国名称"].ToString());
                    KuniKijunNm.Add(kuniKijunNm);
                }
            }
        }

        /// <summary>
        /// 鉄筋材種を取得する
        /// </summary>
        private void CONVERT_MST_TEKIN_ZAISHU()
        {
            TekinZaishu = new List<UdtTekinZaishu>();
            string tableName = "鉄筋名称";

            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    string zaiCd = convertStringAndTrim(dr["材種コード"].ToString());
                    // The trimmed material code must exist in updateTekinZaishu; a code with no
                    // match makes First throw.
                    UdtTekinZaishu tekinZaishu = updateTekinZaishu.Where(x => x.ZAI_CD == zaiCd).First();
                    tekinZaishu.ZAI_CD = zaiCd;
                    tekinZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    tekinZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    // A blank 鉄筋区分 defaults to "1", the same default CONVERT_DAT_TEKIN_ZAISHU
                    // applies.
                    tekinZaishu.TEKIN_KBN = convertStringAndTrim(dr["鉄筋区分"].ToString()) ?? "1";
                    tekinZaishu.SENTAKU_FLG = tekinZaishu.HENKO_NM != null;
                    TekinZaishu.Add(tekinZaishu);
                }
            }
        }

        /// <summary>
        /// 溶接材種を取得する
        /// </summary>
        private void CONVERT_MST_YOSETSU_ZAISHU()
        {
            YosetsuZaishu = new List<UdtYosetsuZaishu>();
            string tableName = "溶接名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    // Each row gets a new object, and both names fall back to an empty string
                    // rather than null.
                    UdtYosetsuZaishu yosetsuZaishu = new UdtYosetsuZaishu();
                    yosetsuZaishu.YOSETSU_CD = convertStringAndTrim(dr["溶接コード"].ToString());
                    yosetsuZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    yosetsuZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString()) ?? string.Empty;
                    YosetsuZaishu.Add(yosetsuZaishu);
                }
            }
        }

        /// <summary>
        /// 用途名称を取得する
        /// </summary>
        public List<UdtYoutoNm> YoutoNm { get; private set; }
        private void CONVERT_MST_YOUTO_NM()
        {
            YoutoNm = new List<UdtYoutoNm>();
            // The table and column names here are written in half-width katakana, unlike the
            // full-width spellings used by the other tables, so they must be kept exactly as
            // written to match.
            string tableName = "用途ﾏｽﾀｰ";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtYoutoNm youtoNm = new UdtYoutoNm();
                    youtoNm.YOTO_CD = convertInt(dr["用途ｺｰﾄﾞ"].ToString());
                    youtoNm.YOTO_NM = convertStringAndTrim(dr["用途名称"].ToString());
                    YoutoNm.Add(youtoNm);
                }
            }
        }

        /// <summary>
        /// バージョンを取得する
        /// </summary>
        public int? CreateMajorNo { get; private set; }
        public int? CreateMinorNo { get; private set; }
        public int? CreateRevisionNo { get; private set; }
        /// <summary>
        /// Only the first row is read, because the break ends the loop. Missing parts default to 1,
        /// 0 and 0, so a row of blanks gives version 1.0.0. If the table is missing or has no rows,
        /// the three properties keep their previous values.
        /// </summary>
        private void CONVERT_DAT_VERSION()
        {
            string tableName = "バージョン";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    CreateMajorNo = convertInt(dr["作成メジャー"].ToString()) ?? 1;
                    CreateMinorNo = convertInt(dr["作成マイナ"].ToString()) ?? 0;
                    CreateRevisionNo = convertInt(dr["作成リビジョン"].ToString()) ?? 0;
                    break;
                }
            }
        }

        /// <summary>
        /// 物件概要を取得する
        /// </summary>
        public string CalcKijunCd { get; private set; }
        public bool? KokusaiTekinFlg { get; private set; }
        public string KuniCd { get; private set; }
        public string KijunCd { get; private set; }
        public List<UdtBukenGaiyo> BukenGaiyo { get; private set; }
        /// <summary>
        /// Builds exactly one UdtBukenGaiyo with KEY 1 from the first rows of two tables. The item
        /// is always added, even when neither table exists; it then keeps whatever values it holds
        /// at construction.
        /// </summary>
        private void CONVERT_DAT_BUKEN_GAIYO()
        {
            BukenGaiyo = new List<UdtBukenGaiyo>();
            UdtBukenGaiyo bukenGaiyoItem = new UdtBukenGaiyo();
            bukenGaiyoItem.KEY = 1;
            string tableName = "物件概要１";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                // Only the first row counts; the break at the end of the body leaves any later
                // rows unread.
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    bukenGaiyoItem.KOJI_NO_YEAR = convertInt(dr["工事ＮＯ年"].ToString());
                    bukenGaiyoItem.KOJI_NO_MONTH = convertInt(dr["工事ＮＯ月"].ToString());
                    bukenGaiyoItem.KOJI_NO_DAY = convertInt(dr["工事ＮＯ日"].ToString());
                    bukenGaiyoItem.KOJI_NO_TOU = convertStringAndTrim(dr["工事ＮＯ棟"].ToString());
                    bukenGaiyoItem.KOJI_NM = convertStringAndTrim(dr["工事名称"].ToString());
                    bukenGaiyoItem.YOTO_CD = convertInt(dr["用途コード"].ToString());
                    // A code of 0 is stored as null, so 0 and a blank both mean no purpose code.
                    // For example, 0 becomes null while 3 is kept.
                    if (bukenGaiyoItem.YOTO_CD == 0 && bukenGaiyoItem.YOTO_CD != null)
                    {
                        bukenGaiyoItem.YOTO_CD = null;
                    }
                    bukenGaiyoItem.YOTO_NM = convertStringAndTrim(dr["用途名称"].ToString());
                    bukenGaiyoItem.KOZO_CD = convertInt(dr["構造コード"].ToString());
                    // The structure code follows the same rule: 0 becomes null.
                    if (bukenGaiyoItem.KOZO_CD == 0 && bukenGaiyoItem.KOZO_CD != null)
                    {
                        bukenGaiyoItem.KOZO_CD = null;
                    }
                    bukenGaiyoItem.KOZO_NM = convertStringAndTrim(dr["構造名称"].ToString());
                    // The three area values default to 1 when missing, while the floor counts
                    // below default to 0.
                    bukenGaiyoItem.KENCHIKU_MENSEKI = convertDecimal(dr["建築面積"].ToString()) ?? 1;
                    bukenGaiyoItem.NOBE_YUKA_MENSEKI = convertDecimal(dr["延床面積"].ToString()) ?? 1;
                    bukenGaiyoItem.NOBE_YOSEKI = convertDecimal(dr["延容積"].ToString()) ?? 1;
                    bukenGaiyoItem.KAI_KOSEI_CHIKA = convertInt(dr["階構成地下"].ToString()) ?? 0;
                    bukenGaiyoItem.KAI_KOSEI_IPAN = convertInt(dr["階構成一般"].ToString()) ?? 0;
                    bukenGaiyoItem.KAI_KOSEI_PENT = convertInt(dr["階構成ペント"].ToString()) ?? 0;
                    bukenGaiyoItem.KITEI_COLOR = null;
                    bukenGaiyoItem.TITLE_1 = convertStringAndTrim(dr["タイトル１"].ToString());
                    bukenGaiyoItem.TITLE_2 = convertStringAndTrim(dr["タイトル２"].ToString());
                    bukenGaiyoItem.TITLE_3 = convertStringAndTrim(dr["タイトル３"].ToString());
                    bukenGaiyoItem.TITLE_4 = convertStringAndTrim(dr["タイトル４"].ToString());
                    bukenGaiyoItem.TITLE_5 = convertStringAndTrim(dr["タイトル５"].ToString());
                    bukenGaiyoItem.COMMENT_1 = convertStringAndTrim(dr["コメント１"].ToString());
                    bukenGaiyoItem.COMMENT_2 = convertStringAndTrim(dr["コメント２"].ToString());
                    bukenGaiyoItem.COMMENT_3 = convertStringAndTrim(dr["コメント３"].ToString());
                    bukenGaiyoItem.COMMENT_4 = convertStringAndTrim(dr["コメント４"].ToString());
                    bukenGaiyoItem.COMMENT_5 = convertStringAndTrim(dr["コメント５"].ToString());
                    bukenGaiyoItem.KOKUSAI_TEKIN_FLG = convertBool(dr["国際鉄筋フラグ"].ToString()) ?? false;
                    // The international flag, defaulting to false, is copied into the public
                    // KokusaiTekinFlg. The converted country code is copied into KuniCd the same
                    // way.
                    KokusaiTekinFlg = bukenGaiyoItem.KOKUSAI_TEKIN_FLG;
                    bukenGaiyoItem.KUNI_CD = convertKuniCd(convertStringAndTrim(dr["国コード"].ToString()));
                    KuniCd = bukenGaiyoItem.KUNI_CD;
                    break;
                }
            }
            tableName = "物件概要２";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    // A blank calculation basis code defaults to "0" and is mirrored into
                    // CalcKijunCd.
                    bukenGaiyoItem.CALC_KIJUN_CD = convertStringAndTrim(dr["計算基準コード"].ToString()) ?? "0";
                    CalcKijunCd = bukenGaiyoItem.CALC_KIJUN_CD;
                    bukenGaiyoItem.CON_KEISOKU_FLG = convertBool(dr["コンクリート計測"].ToString()) ?? false;
                    bukenGaiyoItem.WAKU_KEISOKU_FLG = convertBool(dr["型枠計測"].ToString()) ?? false;
                    bukenGaiyoItem.TEKIN_KEISOKU_FLG = convertBool(dr["鉄筋計測"].ToString()) ?? false;
                    break;
                }
            }
            // KijunCd is decided only after both tables are read. When the flag is true it takes
            // the country code; otherwise it takes the calculation basis code. For example, a
            // false flag with a blank 計算基準コード gives "0". If 物件概要２ is missing, CALC_KIJUN_CD keeps
            // the item's initial value.
            if (bukenGaiyoItem.KOKUSAI_TEKIN_FLG == true)
            {
                KijunCd = bukenGaiyoItem.KUNI_CD;
            }
            else
            {
                KijunCd = bukenGaiyoItem.CALC_KIJUN_CD;
            }
            BukenGaiyo.Add(bukenGaiyoItem);
        }

        /// <summary>階基準を取得する</summary>
        public List<UdtKaiKijun> KaiKijun { get; private set; }
        /// <summary>
        /// Each row becomes one entry, and the キー column feeds both KAI_SEQ and SEQ.
        /// </summary>
        private void CONVERT_DAT_KAI_KIJUN()
        {
            KaiKijun = new List<UdtKaiKijun>();
            string tableName = "階基準";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtKaiKijun kaiKijun = new UdtKaiKijun();
                    kaiKijun.KAI_SEQ = convertInt(dr["キー"].ToString());
                    kaiKijun.SUICHOKU_KAI_CD = convertStringAndTrim(dr["階垂直"].ToString());
                    kaiKijun.SUICHOKU_KAI_NM = null;
                    // A blank horizontal floor code falls back to the vertical one. For example, a
                    // blank 階水平 with 階垂直 "A" sets both codes to "A".
                    kaiKijun.SUIHEI_KAI_CD = convertStringAndTrim(dr["階水平"].ToString()) ?? convertStringAndTrim(dr["階垂直"].ToString());
                    kaiKijun.SUIHEI_KAI_NM = null;
                    kaiKijun.KAIDAKA = convertInt(dr["階高"].ToString());
                    kaiKijun.SUICHOKU_KAI_CON_KYODO_CD = convertStringAndTrim(dr["コンクリート垂直"].ToString());
                    kaiKijun.SUIHEI_KAI_CON_KYODO_CD = convertStringAndTrim(dr["コンクリート水平"].ToString());
                    kaiKijun.MENSEKI = convertInt(dr["面積"].ToString());
                    // When a girder location is given, getDaihyoGBHarisei resolves the size from
                    // the location and the symbol/size column. Otherwise that column is parsed
                    // directly as an integer. The small-beam size below follows the same rule.
                    if (convertStringAndTrim(dr["大梁部位"].ToString()) != null)
                    {
                        kaiKijun.G_SUNPO = getDaihyoGBHarisei(convertStringAndTrim(dr["大梁部位"].ToString()),
                                                              convertStringAndTrim(dr["大梁記号寸法"].ToString()));
                    }
                    else
                    {
                        kaiKijun.G_SUNPO = convertInt(dr["大梁記号寸法"].ToString());
                    }
                    if (convertStringAndTrim(dr["小梁部位"].ToString()) != null)
                    {
                        kaiKijun.B_SUNPO = getDaihyoGBHarisei(convertStringAndTrim(dr["小梁部位"].ToString()),
                                                              convertStringAndTrim(dr["小梁記号寸法"].ToString()));
                    }
                    else
                    {
                        kaiKijun.B_SUNPO = convertInt(dr["小梁記号寸法"].ToString());
                    }
                    // Slab thickness is resolved from the trimmed slab symbol through
                    // getDaihyoSAtsu.
                    kaiKijun.SLAB_ATSU = getDaihyoSAtsu(convertStringAndTrim(dr["スラブ記号"].ToString()));
                    kaiKijun.SEQ = convertInt(dr["キー"].ToString());
                    KaiKijun.Add(kaiKijun);
                }
            }
        }

        /// <summary>
        ///■計算基準名称を取得する
        /// </summary>
        public List<UdtCalcKijunNm> CalcKijunNm { get; private set; }
        private void CONVERT_DAT_CALC_KIJUN_NM()
        {
            CalcKijunNm = new List<UdtCalcKijunNm>();
            string tableName = "計算基準名称";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtCalcKijunNm calcKijunNm = new UdtCalcKijunNm();
                    // Code and name are stored trimmed, with no defaults, so either may be null.
                    calcKijunNm.CALC_KIJUN_CD = convertStringAndTrim(dr["コード"].ToString());
                    calcKijunNm.NM = convertStringAndTrim(dr["名称"].ToString());
                    CalcKijunNm.Add(calcKijunNm);
                }
            }
        }

        /// <summary>
        ///■コンクリート工区を取得する
        /// </summary>
        public List<UdtConKyodo> ConKyodo { get; private set; }
        private void CONVERT_DAT_CON_KYODO()
        {
            // This assigns the same ConKyodo property as CONVERT_MST_CON_KYODO, so whichever of
            // the two runs later decides the list.
            ConKyodo = new List<UdtConKyodo>();
            string tableName = "物件概要３コンクリート";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtConKyodo conKyodo = new UdtConKyodo();
                    conKyodo.CON_KYODO_CD = convertStringAndTrim(dr["コンクリート強度"].ToString());
                    conKyodo.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    conKyodo.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    // Selection here comes from the 選択区分 column, not from whether a change name
                    // exists as in the master conversion. The 歩掛対象外 and 軽量 flags also default to
                    // false.
                    conKyodo.SENTAKU_FLG = convertBool(dr["選択区分"].ToString()) ?? false;
                    conKyodo.BUGAKARI_TAISHOGAI_FLG = convertBool(dr["歩掛対象外"].ToString()) ?? false;
                    conKyodo.KEIRYO_FLG = convertBool(dr["軽量"].ToString()) ?? false;
                    // COMPASS_OUTPUT_NM is set to this fixed text for every row, whatever the row
                    // holds.
                    conKyodo.COMPASS_OUTPUT_NM = "普通コンクリート";
                    ConKyodo.Add(conKyodo);
                }
            }
        }

        /// <summary>
        ///■型枠工区を取得する
        /// </summary>
        public List<UdtKatawakuShubetsu> KatawakuShubetsu { get; private set; }
        private void CONVERT_DAT_KATAWAKU_SHUBETSU()
        {
            // This replaces the list that CONVERT_MST_KATAWAKU_SHUBETSU assigns, and each row here
            // creates a new object instead of looking one up.
            KatawakuShubetsu = new List<UdtKatawakuShubetsu>();
            string tableName = "物件概要３型枠";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtKatawakuShubetsu katawakuShubetsu = new UdtKatawakuShubetsu();
                    katawakuShubetsu.KATASHU_CD = convertStringAndTrim(dr["型枠種別"].ToString());
                    katawakuShubetsu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    katawakuShubetsu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    // Form type code "1" is always selected, whatever 選択区分 holds. Other codes read
                    // that column, defaulting to false.
                    if (katawakuShubetsu.KATASHU_CD == "1")
                    {
                        katawakuShubetsu.SENTAKU_FLG = true;
                    }
                    else
                    {
                        katawakuShubetsu.SENTAKU_FLG = convertBool(dr["選択区分"].ToString()) ?? false;
                    }
                    katawakuShubetsu.BUGAKARI_TAISHOGAI_FLG = convertBool(dr["歩掛対象外"].ToString()) ?? false;
                    KatawakuShubetsu.Add(katawakuShubetsu);
                }
            }
        }

        /// <summary>
        ///■鉄筋工区を取得する
        /// </summary>
        public List<UdtTekinZaishu> TekinZaishu { get; private set; }
        private void CONVERT_DAT_TEKIN_ZAISHU()
        {
            // This replaces the list that CONVERT_MST_TEKIN_ZAISHU assigns, and the rows become
            // new objects instead of updateTekinZaishu entries.
            TekinZaishu = new List<UdtTekinZaishu>();
            string tableName = "物件概要３鉄筋";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtTekinZaishu tekinZaishu = new UdtTekinZaishu();
                    tekinZaishu.ZAI_CD = convertStringAndTrim(dr["材種コード"].ToString());
                    tekinZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    tekinZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString());
                    tekinZaishu.TEKIN_KBN = convertStringAndTrim(dr["鉄筋区分"].ToString()) ?? "1";
                    // Selection and the 歩掛対象外 flag come from their own columns, each defaulting to
                    // false when blank.
                    tekinZaishu.SENTAKU_FLG = convertBool(dr["選択区分"].ToString()) ?? false;
                    tekinZaishu.BUGAKARI_TAISHOGAI_FLG = convertBool(dr["歩掛対象外"].ToString()) ?? false;
                    TekinZaishu.Add(tekinZaishu);
                }
            }
        }

        /// <summary>
        ///■ワイヤー材種を取得する
        /// </summary>
        public List<UdtWireZaishu> WireZaishu { get; private set; }
        private void CONVERT_DAT_WIRE_ZAISHU()
        {
            // This replaces the list that CONVERT_MST_WIRE_ZAISHU assigns, using the same mapping,
            // with empty-string defaults for both names.
            WireZaishu = new List<UdtWireZaishu>();
            string tableName = "物件概要３ワイヤー";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtWireZaishu wireZaishu = new UdtWireZaishu();
                    wireZaishu.WIRE_CD = convertStringAndTrim(dr["ワイヤーコード"].ToString());
                    wireZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    wireZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString()) ?? string.Empty;
                    WireZaishu.Add(wireZaishu);
                }
            }
        }

        /// <summary>
        ///■溶接材種を取得する
        /// </summary>
        public List<UdtYosetsuZaishu> YosetsuZaishu { get; private set; }
        private void CONVERT_DAT_YOSETSU_ZAISHU()
        {
            // This replaces the list that CONVERT_MST_YOSETSU_ZAISHU assigns, and both names fall
            // back to an empty string.
            YosetsuZaishu = new List<UdtYosetsuZaishu>();
            string tableName = "物件概要３溶接";
            //テーブル取得
            if (dsOldData.Tables.Contains(tableName))
            {
                //データテーブル取得
                foreach (DataRow dr in dsOldData.Tables[tableName].Rows)
                {
                    UdtYosetsuZaishu yosetsuZaishu = new UdtYosetsuZaishu();
                    yosetsuZaishu.YOSETSU_CD = convertStringAndTrim(dr["溶接コード"].ToString());
                    yosetsuZaishu.HYOJUN_NM = convertStringAndTrim(dr["標準名称"].ToString()) ?? string.Empty;
                    yosetsuZaishu.HENKO_NM = convertStringAndTrim(dr["変更名称"].ToString()) ?? string.Empty;
                    YosetsuZaishu.Add(yosetsuZaishu);
                }
            }
        }
        public List<UdtLossRt> LossRt { get; private set; }
        #endregion
    }
}
