/*
 * Holds the shared record helpers and reinforcement length rules for the calculation classes. The
 * record helpers reset exterior-work (gaiko) records, append records to the three result lists
 * (keisanKeka, tekotsuKeisanKeka, keisanKekaGaiko) and turn a general calculation record into an
 * exterior one. Lookups read the part list, the two description-name lists and the anchorage
 * table, falling back to an empty or unchanged value on a miss. Length rules pick a table, ratio
 * or input length by calculation type, and split a total length into joint counts using the
 * tsusoku coefficients. Lengths are rounded up to steps taken from keisanJoken thresholds, and a
 * bar count is derived from a pitch. The only state written here is the renban counter and the
 * result lists.
 */
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Utility;
using System;
using System.Linq;
using System.Web;


namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// ４０＜計算処理の共通処理クラス＞
    /// </summary>
    public abstract partial class N000_KeisanKyotsu
    {
        /// <summary>
        /// 外構積算の初期化レコードをセットする
        /// </summary>
        /// <param name="NewKeisan">セットするレコード</param>
        /// <param name="iRenban">連番フラグ ゼロの時は連番を採番する</param>
        protected void SetInitGaikoKeisanRecord(UdtGaikoKeisan NewKeisan, int iRenban = 0)
        {
            // Zero means the record needs a new serial number: the shared counter is
            // pre-incremented, so a counter at 5 gives this record 6 and leaves the counter at 6.
            // Any other value leaves RENBAN exactly as the caller set it.
            if (iRenban == 0)
            {
                NewKeisan.RENBAN = ++this.renban;
            }
            // From here every field is reset, so a reused record carries nothing over. Strings
            // become empty and numbers zero, except the flags and codes noted below.
            NewKeisan.GAIKO_CD = 0;
            NewKeisan.KAI_SEQ = 0;
            NewKeisan.SUICHOKU_SUIHEI_KBN = "";
            NewKeisan.KIGO = "";
            NewKeisan.PROOF_SEQ = 0;
            NewKeisan.TORI_NM = "";
            NewKeisan.TORI_RENSU = 0;
            NewKeisan.TORI_BAISU = 0;
            NewKeisan.BUZAI_CD = 0;
            NewKeisan.CON_SHIKIBETSU = 0;
            NewKeisan.CON_KYODO_CD = "";
            NewKeisan.CON_TAKASA = 0;
            NewKeisan.CON_HABA = 0;
            NewKeisan.CON_LEN = 0;
            NewKeisan.CON_KASHO = 0;
            NewKeisan.CON_BAISU = 0;
            NewKeisan.CON_SURYO = 0;
            NewKeisan.WAKU_SHIKIBETSU = 0;
            NewKeisan.KATASHU_CD = "";
            NewKeisan.WAKU_HABA = 0;
            NewKeisan.WAKU_LEN = 0;
            NewKeisan.WAKU_KASHO = 0;
            NewKeisan.WAKU_BAISU = 0;
            NewKeisan.WAKU_SURYO = 0;
            NewKeisan.TEKIN_NM = "";
            NewKeisan.TEKIN_TYPE = 0;
            NewKeisan.ZAI_CD = "";
            NewKeisan.TEKIN_KEI = 0;
            NewKeisan.TEKIN_LEN = 0;
            NewKeisan.TEI_LEN = 0;
            NewKeisan.TGT_LEN = 0;
            NewKeisan.TGT_KASHO = 0;
            NewKeisan.TEKIN_TOTAL_LEN = 0;
            NewKeisan.TEKIN_HON = 0;
            NewKeisan.TEKIN_KASHO = 0;
            NewKeisan.TEKIN_BAISU = 0;
            NewKeisan.TEKIN_SURYO = 0;
            NewKeisan.TEKIN_JURYO = 0;
            NewKeisan.TEIJAKU_KANSAN_LEN = 0;
            NewKeisan.GASATSU_KEI_SHO = 0;
            NewKeisan.GASATSU_KEI_DAI = 0;
            NewKeisan.GASATSU_HON_1 = 0;
            NewKeisan.GASATSU_HON_2 = 0;
            NewKeisan.GASATSU_KASHO = 0;
            NewKeisan.GASATSU_BAISU = 0;
            NewKeisan.GASATSU_SURYO = 0;
            NewKeisan.YOSETSU_CD = "";
            NewKeisan.YOSETSU_KEI = 0;
            NewKeisan.YOSETSU_HON_1 = 0;
            NewKeisan.YOSETSU_HON_2 = 0;
            NewKeisan.YOSETSU_KASHO = 0;
            NewKeisan.YOSETSU_BAISU = 0;
            NewKeisan.YOSETSU_SURYO = 0;
            NewKeisan.WIRE_CD = "";
            NewKeisan.WIRE_HON_1 = 0;
            NewKeisan.WIRE_HON_2 = 0;
            NewKeisan.WIRE_KASHO = 0;
            NewKeisan.WIRE_BAISU = 0;
            NewKeisan.WIRE_SURYO = 0;
            NewKeisan.MEMO = "";
            NewKeisan.SHIRYO_HIROI = 0;
            NewKeisan.HIROI_YOSHI_NO = 0;
            NewKeisan.HIDARI_TEI_LEN = 0;
            NewKeisan.MIGI_TEI_LEN = 0;
            // The symbol print flag starts on rather than off, so a fresh record prints its symbol
            // unless a caller clears it.
            NewKeisan.KIGO_PRINT_FLG = true;
            NewKeisan.SHUKEI_MOTO_BUI_CD = 0;
            NewKeisan.KIKAISHIKI_TEKIN_TYPE = 0;
            NewKeisan.KIKAISHIKI_ZAI_CD = "";
            NewKeisan.KIKAISHIKI_KEI_SHO = 0;
            NewKeisan.KIKAISHIKI_KEI_DAI = 0;
            NewKeisan.KIKAISHIKI_HON_1 = 0;
            NewKeisan.KIKAISHIKI_HON_2 = 0;
            NewKeisan.KIKAISHIKI_KASHO = 0;
            NewKeisan.KIKAISHIKI_BAISU = 0;
            NewKeisan.KIKAISHIKI_SURYO = 0;
            NewKeisan.YOSETSU_TGT_TEKIN_TYPE = 0;
            NewKeisan.YOSETSU_TGT_ZAI_CD = "";
            NewKeisan.YOSETSU_TGT_KEI_SHO = 0;
            NewKeisan.YOSETSU_TGT_KEI_DAI = 0;
            NewKeisan.YOSETSU_TGT_HON_1 = 0;
            NewKeisan.YOSETSU_TGT_HON_2 = 0;
            NewKeisan.YOSETSU_TGT_KASHO = 0;
            NewKeisan.YOSETSU_TGT_BAISU = 0;
            NewKeisan.YOSETSU_TGT_SURYO = 0;
            NewKeisan.ID = 0;
            NewKeisan.KUTAI_KBN_CD = 0;
            // Both PC division codes default to the text "0", not to an empty string like the
            // other string fields.
            NewKeisan.PC_KBN_CD = "0";
            NewKeisan.PC_KBN_CD_SUB = "0";
            NewKeisan.KOZO_DOMA_FLG = false;
            NewKeisan.KAI_SEQ_MOTO = 0;
        }

        /// <summary>
        /// 積算のレコードを追加する
        /// </summary>
        /// <param name="keisankeka"></param>
        protected void SetKeisanRecord(UdtKeisan keisankeka)
        {
            // Appends the record to the shared general result list. The same instance is stored,
            // so later changes to it by the caller still show in the list.
            this.keisanKeka.Add(keisankeka);
        }

        /// <summary>
        /// 鉄骨積算のレコードを追加する
        /// </summary>
        /// <param name="sKeisankeka"></param>
        protected void SetTekotsuKeisanRecord(UdtSCalc sKeisankeka)
        {
            // Appends to the steel-frame result list, which is kept apart from the general and
            // exterior lists.
            this.tekotsuKeisanKeka.Add(sKeisankeka);
        }

        /// <summary>
        /// 積算→外構へＣＯＰＹをする
        /// </summary>
        /// <param name="uK"></param>
        /// <param name="uG"></param>
        private void setKeisanToGaikoData(UdtKeisan uK, UdtGaikoKeisan uG)
        {
            // Copies field by field, mirroring the field list of SetInitGaikoKeisanRecord. A field
            // added to the exterior record must be added here and in the initializer, or it keeps
            // the default. RENBAN comes from the source, so the serial given at creation is
            // replaced.
            uG.RENBAN = uK.RENBAN;
            // The only renamed mapping: the source part code becomes the exterior code, and every
            // other field keeps its name.
            uG.GAIKO_CD = uK.BUI_CD;
            uG.KAI_SEQ = uK.KAI_SEQ;
            uG.SUICHOKU_SUIHEI_KBN = uK.SUICHOKU_SUIHEI_KBN;
            uG.KIGO = uK.KIGO;
            uG.PROOF_SEQ = uK.PROOF_SEQ;
            uG.TORI_NM = uK.TORI_NM;
            uG.TORI_RENSU = uK.TORI_RENSU;
            uG.TORI_BAISU = uK.TORI_BAISU;
            uG.BUZAI_CD = uK.BUZAI_CD;
            uG.CON_SHIKIBETSU = uK.CON_SHIKIBETSU;
            uG.CON_KYODO_CD = uK.CON_KYODO_CD;
            uG.CON_TAKASA = uK.CON_TAKASA;
            uG.CON_HABA = uK.CON_HABA;
            uG.CON_LEN = uK.CON_LEN;
            uG.CON_KASHO = uK.CON_KASHO;
            uG.CON_BAISU = uK.CON_BAISU;
            uG.CON_SURYO = uK.CON_SURYO;
            uG.WAKU_SHIKIBETSU = uK.WAKU_SHIKIBETSU;
            uG.KATASHU_CD = uK.KATASHU_CD;
            uG.WAKU_HABA = uK.WAKU_HABA;
            uG.WAKU_LEN = uK.WAKU_LEN;
            uG.WAKU_KASHO = uK.WAKU_KASHO;
            uG.WAKU_BAISU = uK.WAKU_BAISU;
            uG.WAKU_SURYO = uK.WAKU_SURYO;
            uG.TEKIN_NM = uK.TEKIN_NM;
            uG.TEKIN_TYPE = uK.TEKIN_TYPE;
            uG.ZAI_CD = uK.ZAI_CD;
            uG.TEKIN_KEI = uK.TEKIN_KEI;
            uG.TEKIN_LEN = uK.TEKIN_LEN;
            uG.TEI_LEN = uK.TEI_LEN;
            uG.TGT_LEN = uK.TGT_LEN;
            uG.TGT_KASHO = uK.TGT_KASHO;
            uG.TEKIN_TOTAL_LEN = uK.TEKIN_TOTAL_LEN;
            uG.TEKIN_HON = uK.TEKIN_HON;
            uG.TEKIN_KASHO = uK.TEKIN_KASHO;
            uG.TEKIN_BAISU = uK.TEKIN_BAISU;
            uG.TEKIN_SURYO = uK.TEKIN_SURYO;
            uG.TEKIN_JURYO = uK.TEKIN_JURYO;
            uG.TEIJAKU_KANSAN_LEN = uK.TEIJAKU_KANSAN_LEN;
            uG.GASATSU_KEI_SHO = uK.GASATSU_KEI_SHO;
            uG.GASATSU_KEI_DAI = uK.GASATSU_KEI_DAI;
            uG.GASATSU_HON_1 = uK.GASATSU_HON_1;
            uG.GASATSU_HON_2 = uK.GASATSU_HON_2;
            uG.GASATSU_KASHO = uK.GASATSU_KASHO;
            uG.GASATSU_BAISU = uK.GASATSU_BAISU;
            uG.GASATSU_SURYO = uK.GASATSU_SURYO;
            uG.YOSETSU_CD = uK.YOSETSU_CD;
            uG.YOSETSU_KEI = uK.YOSETSU_KEI;
            uG.YOSETSU_HON_1 = uK.YOSETSU_HON_1;
            uG.YOSETSU_HON_2 = uK.YOSETSU_HON_2;
            uG.YOSETSU_KASHO = uK.YOSETSU_KASHO;
            uG.YOSETSU_BAISU = uK.YOSETSU_BAISU;
            uG.YOSETSU_SURYO = uK.YOSETSU_SURYO;
            uG.WIRE_CD = uK.WIRE_CD;
            uG.WIRE_HON_1 = uK.WIRE_HON_1;
            uG.WIRE_HON_2 = uK.WIRE_HON_2;
            uG.WIRE_KASHO = uK.WIRE_KASHO;
            uG.WIRE_BAISU = uK.WIRE_BAISU;
            uG.WIRE_SURYO = uK.WIRE_SURYO;
            uG.MEMO = uK.MEMO;
            uG.SHIRYO_HIROI = uK.SHIRYO_HIROI;
            uG.HIROI_YOSHI_NO = uK.HIROI_YOSHI_NO;
            uG.HIDARI_TEI_LEN = uK.HIDARI_TEI_LEN;
            uG.MIGI_TEI_LEN = uK.MIGI_TEI_LEN;
            uG.KIGO_PRINT_FLG = uK.KIGO_PRINT_FLG;
            uG.SHUKEI_MOTO_BUI_CD = uK.SHUKEI_MOTO_BUI_CD;
            uG.KIKAISHIKI_TEKIN_TYPE = uK.KIKAISHIKI_TEKIN_TYPE;
            uG.KIKAISHIKI_ZAI_CD = uK.KIKAISHIKI_ZAI_CD;
            uG.KIKAISHIKI_KEI_SHO = uK.KIKAISHIKI_KEI_SHO;
            uG.KIKAISHIKI_KEI_DAI = uK.KIKAISHIKI_KEI_DAI;
            uG.KIKAISHIKI_HON_1 = uK.KIKAISHIKI_HON_1;
            uG.KIKAISHIKI_HON_2 = uK.KIKAISHIKI_HON_2;
            uG.KIKAISHIKI_KASHO = uK.KIKAISHIKI_KASHO;
            uG.KIKAISHIKI_BAISU = uK.KIKAISHIKI_BAISU;
            uG.KIKAISHIKI_SURYO = uK.KIKAISHIKI_SURYO;
            uG.YOSETSU_TGT_TEKIN_TYPE = uK.YOSETSU_TGT_TEKIN_TYPE;
            uG.YOSETSU_TGT_ZAI_CD = uK.YOSETSU_TGT_ZAI_CD;
            uG.YOSETSU_TGT_KEI_SHO = uK.YOSETSU_TGT_KEI_SHO;
            uG.YOSETSU_TGT_KEI_DAI = uK.YOSETSU_TGT_KEI_DAI;
            uG.YOSETSU_TGT_HON_1 = uK.YOSETSU_TGT_HON_1;
            uG.YOSETSU_TGT_HON_2 = uK.YOSETSU_TGT_HON_2;
            uG.YOSETSU_TGT_KASHO = uK.YOSETSU_TGT_KASHO;
            uG.YOSETSU_TGT_BAISU = uK.YOSETSU_TGT_BAISU;
            uG.YOSETSU_TGT_SURYO = uK.YOSETSU_TGT_SURYO;
            uG.ID = uK.ID;
            uG.KUTAI_KBN_CD = uK.KUTAI_KBN_CD;
            uG.PC_KBN_CD = uK.PC_KBN_CD;
            uG.PC_KBN_CD_SUB = uK.PC_KBN_CD_SUB;
            uG.KOZO_DOMA_FLG = uK.KOZO_DOMA_FLG;
            uG.KAI_SEQ_MOTO = uK.KAI_SEQ_MOTO;
        }

        /// <summary>
        /// 外構積算のレコードを追加する
        /// </summary>
        /// <param name="keisankekaGaiko"></param>
        protected void SetGaikoKeisanRecord(UdtGaikoKeisan keisankekaGaiko)
        {
            // Appends an already filled exterior record to the exterior result list.
            this.keisanKekaGaiko.Add(keisankekaGaiko);
        }
    
        /// <summary>
        /// 積算レコードを外構積算のレコードにして追加する
        /// </summary>
        /// <param name="keisankeka"></param>
        protected void SetKeisanToGaikoRecord(UdtKeisan keisankeka)
        {
            // The record is created with argument 1. Whatever serial it gets here is overwritten
            // when the copy sets RENBAN from the source record.
            UdtGaikoKeisan NewData = GetNewGaikoKeisanRecord(1);
            setKeisanToGaikoData(keisankeka, NewData);

            // Only the converted copy is stored, so the source record is not added to the exterior
            // list by this method.
            this.keisanKekaGaiko.Add(NewData);
        }

        /// <summary>
        /// 出力方向の判定取得
        /// </summary>
        /// <param name="buiCd">部位コード</param>
        /// <returns>出力方向区分</returns>
        protected string hanteiSuichokuSuihei(int? buiCd)
        {
            // Takes the first part entry with the given code, so duplicate codes resolve to the
            // earliest entry in buiNmList.
            UdtBuiNm buiNm = buiNmList.FirstOrDefault(x => x.BUI_CD == buiCd);

            // An unknown part code yields an empty direction code rather than null, so callers can
            // compare it without a null check.
            return (buiNm == null) ? string.Empty : buiNm.SUICHOKU_SUIHEI_KBN;
        }

        /// <summary>
        /// 摘要Nmを取得する
        /// </summary>
        /// <param name="buiCd"></param>
        /// <param name="tekinCd"></param>
        /// <returns></returns>
        protected string GetTekinNm(int buiCd, int tekinCd)
        {
            // The default is an empty string, so a missing part and description pair gives a blank
            // name instead of null.
            string tekinNm = "";

            // Matches on both part code and description code, and the first match in
            // keisanshoTekinNmList wins.
            UdtKeisanShoTekinNm hensyu = keisanshoTekinNmList.FirstOrDefault(x => x.BUI_CD == buiCd && x.TEKIN_CD == tekinCd);
            if (hensyu != null)
            {
                // The name used is the changed name field of the matched entry.
                tekinNm = hensyu.HENKO_NM;
            }
            return tekinNm;
        }

        /// <summary>
        /// 摘要Nm（雑）を取得する
        /// </summary>
        /// <param name="sHanName"></param>
        /// <returns></returns>
        protected string GetTekinNmZatsu(string sHanName)
        {
            // The input half-width name is the fallback, so an unlisted name is returned
            // unchanged.
            string tekinNm = sHanName;

            // Looks up by exact half-width name. A match replaces it with the entry's name, for
            // example "X" listed with name "Y" returns "Y".
            UdtKeisanShoZatsuTekinNm hensyu = keisanshoZatsuTekinNmList.FirstOrDefault(x => x.HANKAKU_NM == sHanName);
            if (hensyu != null)
            {
                tekinNm = hensyu.NM;
            }
            return tekinNm;
        }

        /// <summary>
        /// 定着を入力の計算種別により次の長さを取得する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="kigo"></param>
        /// <param name="keibai"></param>
        /// <param name="nagasa"></param>
        /// <param name="conKyodoCd"></param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <returns></returns>
        protected decimal CalTeichakuTsugiteNagasa(int type, int kigo, int keibai, decimal nagasa, string conKyodoCd, string tekinZaishuCd, int tekinKei)
        {
            // A non-positive diameter gives length 0 for every calculation type, before any table
            // or ratio is used.
            if (tekinKei <= 0)
            {
                return 0;
            }

            decimal ret = 0;

            // 計算種別の判定
            if (type == 1) // 定着のみ
            {
                // Table length rounded by MRnd20 (through CalGetTeichakuHyo), looked up by symbol,
                // concrete strength code, material and diameter.
                ret = this.CalGetTeichakuHyo(kigo, conKyodoCd, tekinZaishuCd, tekinKei);
            }
            else if (type == 2) // 経倍
            {
                // Diameter times ratio as an integer product, then divided by 1000. For example
                // diameter 13 and ratio 40 give 520 / 1000 = 0.52 before MRnd20 rounding.
                ret = (tekinKei * keibai) / 1000.0m;
                ret = CommonUtility.MRnd20(ret);
            }
            else if (type == 3) // 入力
            {
                // The entered length is returned as is, without rounding. A type outside 1 to 3
                // leaves ret at 0.
                ret = nagasa;
            }

            return ret;
        }

        /// <summary>
        /// 定着を入力の計算種別により次の長さを取得する（NR固定）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="kigo"></param>
        /// <param name="keibai"></param>
        /// <param name="nagasa"></param>
        /// <param name="conKyodoCd"></param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <returns></returns>
        protected decimal CalTeichakuTsugiteNagasaNR(int type, int kigo, int keibai, decimal nagasa, string conKyodoCd, string tekinZaishuCd, int tekinKei)
        {
            // Same rule as CalTeichakuTsugiteNagasa, but no value passes through MRnd20.
            if (tekinKei <= 0)
            {
                return 0;
            }

            decimal ret = 0;

            // 計算種別の判定
            if (type == 1) // 定着のみ
            {
                // Uses the unrounded table lookup.
                ret = this.CalGetTeichakuHyoNR(kigo, conKyodoCd, tekinZaishuCd, tekinKei);
            }
            else if (type == 2) // 経倍
            {
                // The ratio case is not rounded either: diameter 13 and ratio 40 return 0.52
                // exactly.
                ret = (tekinKei * keibai) / 1000.0m;
            }
            else if (type == 3) // 入力
            {
                ret = nagasa;
            }

            return ret;
        }

        /// <summary>
        /// 梁用定着を入力の計算種別により次の長さを取得する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="kigo"></param>
        /// <param name="keibai"></param>
        /// <param name="nagasa"></param>
        /// <param name="conKyodoCd"></param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <param name="iHarafg"></param>
        /// <returns></returns>
        protected decimal CalTeichakuTsugiteNagasaHari(int type, int kigo, int keibai, decimal nagasa, string conKyodoCd, string tekinZaishuCd, int tekinKei,int iHarafg = 0)
        {
            // Two modes: with beam anchorage adding off (flag not true, which includes null) or
            // iHarafg set to 1, the standard single-choice rule applies. Otherwise the table,
            // ratio and entered lengths are added together.
            decimal ret; 
            if (keisanJoken.HARI_TEI_KASAN_FLG != true || iHarafg == 1 ) 
            {

                // In the single-choice mode a non-positive diameter returns 0 at once, as in the
                // standard method.
                if (tekinKei <= 0)
                {
                    return 0;
                }

                // 計算種別の判定
                if (type == 1) // 定着のみ
                {
                    ret = this.CalGetTeichakuHyo(kigo, conKyodoCd, tekinZaishuCd, tekinKei);
                }
                else if (type == 2) // 経倍
                {
                    ret = (tekinKei * keibai) / 1000.0m;
                    ret = CommonUtility.MRnd20(ret);
                }
                else if (type == 3) // 入力
                {
                    ret = nagasa;
                }
                else
                {
                    // An unknown type gives 0 here explicitly, so ret is always assigned before it
                    // is returned.
                    ret = 0;
                }
            }
            else
            {
                ret = 0;
                // In the additive mode the table part is used only for symbols 1 to 4. Any other
                // symbol contributes 0 and leaves only the ratio and input parts.
                switch (kigo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        ret = this.CalGetTeichakuHyo(kigo, conKyodoCd, tekinZaishuCd, tekinKei);
                        break;
                }

                // 経倍の長さを加算
                if (keibai > 0)
                {
                    // Each part is rounded separately before adding. For example symbol 5, ratio
                    // 10 and diameter 13 give MRnd20(0.13), plus MRnd20 of the input length when
                    // it is positive.
                    decimal oufuku = (tekinKei * keibai) / 1000.0m;
                    ret += CommonUtility.MRnd20(oufuku);
                }

                // A zero or negative entered length is ignored in this mode rather than
                // subtracted.
                if (nagasa > 0)
                {
                    ret += CommonUtility.MRnd20(nagasa);
                }
            }
                return ret;
        }

        /// <summary>
        /// 継手箇所数の計算処理
        /// </summary>
        /// <param name="tekinKei"></param>
        /// <param name="tekinNagasa"></param>
        /// <param name="teichakuNagasa"></param>
        /// <returns></returns>
        protected decimal CalTsugiteKasho(int tekinKei, decimal tekinNagasa, decimal teichakuNagasa)
        {
            // The joint count is the total of bar length and anchorage length divided by a
            // coefficient. A zero or missing coefficient leaves the result at 0 instead of
            // dividing by zero.
            decimal ret = 0;
            decimal nagasa = tekinNagasa + teichakuNagasa;
            decimal keisu;

            // Diameters up to the KEISU_1 threshold use KEISU_2 as the divisor, and larger
            // diameters use KEISU_4.
            if (tsusoku.TEKIN_TGT_CONF_KEISU_1 >= tekinKei)
            {
                keisu = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;

                if (keisu != 0)
                {
                    // For example length 10.5 plus anchorage 0.5 with divisor 5.5 gives 2 before
                    // rounding. The quotient is then passed to M_Round with arguments 0 and 2.
                    ret = ((nagasa / keisu));
                    ret = CommonUtility.M_Round(ret, 0, 2);
                }
            }
            else
            {
                keisu = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;

                if (keisu != 0)
                {
                    ret = ((nagasa / keisu));
                    ret = CommonUtility.M_Round(ret, 0, 2);
                }
            }

            return ret;
        }

        /// <summary>
        /// 継手箇所数の計算処理(四捨五入用)
        /// </summary>
        /// <param name="tekinKei"></param>
        /// <param name="tekinNagasa"></param>
        /// <param name="teichakuNagasa"></param>
        /// <returns></returns>
        protected decimal CalTsugiteKasho01(int tekinKei, decimal tekinNagasa, decimal teichakuNagasa)
        {
            // Same selection and divide-by-coefficient steps as CalTsugiteKasho. Only the final
            // rounding differs.
            decimal ret = 0;
            decimal nagasa = tekinNagasa + teichakuNagasa;
            decimal keisu;

            if (tsusoku.TEKIN_TGT_CONF_KEISU_1 >= tekinKei)
            {
                keisu = tsusoku.TEKIN_TGT_CONF_KEISU_2 ?? 0;

                if (keisu != 0)
                {
                    ret = ((nagasa / keisu));
                    // Rounds with M_Round2 and arguments 0 and 1, instead of M_Round with 0 and 2.
                    ret = CommonUtility.M_Round2(ret, 0, 1);
                }
            }
            else
            {
                keisu = tsusoku.TEKIN_TGT_CONF_KEISU_4 ?? 0;

                if (keisu != 0)
                {
                    ret = ((nagasa / keisu));
                    ret = CommonUtility.M_Round2(ret, 0, 1);
                }
            }

            return ret;
        }

        /// <summary>
        /// 継手箇所数の計算処理
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected decimal CalTsugiteKashoResult(UdtKeisan result)
        {
            // Reads diameter, bar length and anchorage length from the record. Each one must be
            // non-null, because .Value throws InvalidOperationException on a null value.
            return this.CalTsugiteKasho(result.TEKIN_KEI.Value, result.TEKIN_LEN.Value, result.TEI_LEN.Value);
        }

        /// <summary>
        /// 継手箇所数の計算処理(四捨五入用)
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected decimal CalTsugiteKasho01Result(UdtKeisan result)
        {
            // Same null rule as CalTsugiteKashoResult, but passes the three values to the
            // CalTsugiteKasho01 rounding.
            return this.CalTsugiteKasho01(result.TEKIN_KEI.Value, result.TEKIN_LEN.Value, result.TEI_LEN.Value);
        }

        /// <summary>
        /// 定着率を計算する（NRのみ丸め無し）
        /// </summary>
        /// <param name="kigo"></param>
        /// <param name="conKyodoCd"></param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <returns></returns>
        protected decimal CalGetTeichakuHyoNR(int kigo, string conKyodoCd, string tekinZaishuCd, int tekinKei)
        {
            // Passes the symbol as a string to CalcUtility together with this class's anchorage
            // table list, and returns its value unrounded.
            return CalcUtility.CalGetTeichakuHyoNR(kigo.ToString(), conKyodoCd, tekinZaishuCd, tekinKei, this.teichakuHyoList);
        }

        /// <summary>
        /// 定着率を計算する
        /// </summary>
        /// <param name="kigo"></param>
        /// <param name="conKyodoCd"></param>
        /// <param name="tekinZaishuCd"></param>
        /// <param name="tekinKei"></param>
        /// <returns></returns>
        protected decimal CalGetTeichakuHyo(int kigo, string conKyodoCd, string tekinZaishuCd, int tekinKei)
        {
            // Same lookup as CalGetTeichakuHyoNR, with the result passed through MRnd20. The type
            // 1 branches of the standard and beam rules call this.
            decimal ret = CommonUtility.MRnd20(CalcUtility.CalGetTeichakuHyoNR(kigo.ToString(), conKyodoCd, tekinZaishuCd, tekinKei, this.teichakuHyoList));

            return ret;
        }

        /// <summary>
        /// 定着率一覧から検索したレコードを返す
        /// </summary>
        /// <param name="sConKyodoCd"></param>
        /// <param name="sZai"></param>
        /// <returns></returns>
        protected UdtTeiChakuHyo GetTeiChakuHyo(string sConKyodoCd, string sZai)
        {
            // Both concrete strength codes are trimmed before comparing, but the material code
            // must match exactly. No match returns null, and the first entry wins when several
            // match.
            UdtTeiChakuHyo ret = this.teichakuHyoList.FirstOrDefault(x => x.CON_KYODO_CD.Trim() == sConKyodoCd.Trim() && x.ZAI_CD == sZai);

            return ret;
        }

        /// <summary>
        /// 摘要欄所定長さ計の計算されたものを返す
        /// </summary>
        /// <param name="tekinGokeiNagasa">摘要欄の長さ合計</param>
        /// <returns></returns>
        protected decimal CalTeijakuKanzanNagasa(decimal? tekinGokeiNagasa)
        {
            // Returns 0 unless TEIJAKU_CALC_TYPE is 1. A null input also gives 0, because nagasa
            // is then 0.
            decimal teijyaku = 0;
            decimal nagasa = tekinGokeiNagasa ?? 0;

            if (keisanJoken.TEIJAKU_CALC_TYPE == 1)
            {
                if (tekinGokeiNagasa != null)
                {
                    // Tiers are tried in order 1 to 5, each comparing its threshold with the
                    // absolute length. The first threshold at or above it picks that tier's step,
                    // so thresholds are expected to rise.
                    if (keisanJoken.TEKIN_JICHOU_1 >= Math.Abs(nagasa))
                    {
                        // For example length 1.23 under tier 1 with step 0.05 gives Ceiling(24.6)
                        // = 25 steps = 1.25, and -1.23 gives -1.25. The (decimal) cast throws
                        // InvalidOperationException if the chosen step is null.
                        teijyaku = CalTeijaku(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_1);
                    }
                    else if (keisanJoken.TEKIN_JICHOU_2 >= Math.Abs(nagasa))
                    {
                        teijyaku = CalTeijaku(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_2);
                    }
                    else if (keisanJoken.TEKIN_JICHOU_3 >= Math.Abs(nagasa))
                    {
                        teijyaku = CalTeijaku(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_3);
                    }
                    else if (keisanJoken.TEKIN_JICHOU_4 >= Math.Abs(nagasa))
                    {
                        teijyaku = CalTeijaku(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_4);
                    }
                    else if (keisanJoken.TEKIN_JICHOU_5 >= Math.Abs(nagasa))
                    {
                        teijyaku = CalTeijaku(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_5);
                    }
                    else
                    {
                        // A length beyond every threshold is returned without step rounding.
                        teijyaku = nagasa;
                    }
                }
                else
                {
                    teijyaku = nagasa;
                }
            }
            else
            {
                teijyaku = 0;
            }
            return teijyaku;
        }

        /// <summary>
        /// 摘要欄の長さを刻み定着する
        /// </summary>
        /// <param name="tekinGokeiNagasa">摘要欄の長さ</param>
        /// <param name="tekinKizami">刻み長さ</param>
        /// <returns></returns>
        private decimal CalTeijaku(decimal tekinGokeiNagasa, decimal tekinKizami)
        {
            decimal ret;
            decimal keisu;
            bool bMinus;

            // マイナスの場合は絶対値で切り上げる
            if (tekinGokeiNagasa < 0)
            {
                // The sign is removed so the ceiling works on the size, then restored. Rounding
                // therefore moves away from zero for negative lengths too.
                bMinus = true;
                tekinGokeiNagasa = Math.Abs(tekinGokeiNagasa);
            }
            else
            {
                bMinus = false;
            }
            // A zero step throws DivideByZeroException, so each tier's step must be non-zero.
            keisu = Math.Ceiling(tekinGokeiNagasa / tekinKizami);
            ret = tekinKizami * keisu;
            if (bMinus)
            {
                ret = ret * -1;
            }
            return ret;
        }

        /// <summary>
        /// 摘要欄の長さを刻み定着する
        /// </summary>
        /// <param name="tekinGokeiNagasa">摘要欄の長さ</param>
        /// <param name="tekinKizami">刻み長さ</param>
        /// <returns></returns>
        private decimal calTeijyakuSb(decimal tekinGokeiNagasa, decimal tekinKizami)
        {
            int     dvCd;
            decimal dvRtn;
            decimal ret;

            // Truncates the quotient to whole steps, then adds one step if that does not reproduce
            // the input. For non-negative lengths this is a ceiling: 1.23 with step 0.05 gives 24
            // steps = 1.20, which differs, so 1.25.
            dvCd = (int)(tekinGokeiNagasa / tekinKizami);
            dvRtn = (decimal)dvCd * tekinKizami;

            // An exact multiple is kept, for example 1.20 with step 0.05 stays 1.20.
            if (dvRtn != tekinGokeiNagasa)
            {
                dvRtn = dvRtn + tekinKizami;
            }
            ret = dvRtn;

            return ret;
        }

        /// <summary>
        /// 摘要欄の長さを計算後のものを出力する
        /// </summary>
        /// <param name="tekinGokeiNagasa">摘要欄の長さ</param>
        /// <returns></returns>
        protected decimal CalTeijakuLen(decimal? tekinGokeiNagasa)
        {
            // Like CalTeijakuKanzanNagasa, but it ignores TEIJAKU_CALC_TYPE and has four tiers
            // instead of five. A null input returns 0.
            decimal ret = 0;
            bool bMinus = false;
            decimal nagasa = tekinGokeiNagasa ?? 0;

            if ( tekinGokeiNagasa != null) 
            {
                // The absolute value is taken before the tier tests, so calTeijyakuSb only ever
                // receives a non-negative length and its truncation acts as a ceiling.
                if (nagasa < 0)
                {
                    bMinus = true;
                    nagasa = Math.Abs(nagasa);
                }

                if (keisanJoken.TEKIN_JICHOU_1 >= nagasa)
                {
                    ret = calTeijyakuSb(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_1);
                }
                else if (keisanJoken.TEKIN_JICHOU_2 >= nagasa)
                {
                    ret = calTeijyakuSb(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_2);
                }
                else if (keisanJoken.TEKIN_JICHOU_3 >= nagasa)
                {
                    ret = calTeijyakuSb(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_3);
                }
                else if (keisanJoken.TEKIN_JICHOU_4 >= nagasa)
                {
                    ret = calTeijyakuSb(nagasa, (decimal)keisanJoken.TEKIN_KIZAMI_4);
                }
                else
                {
                    // A length above the fourth threshold is kept unrounded, then gets its sign
                    // back below.
                    ret = nagasa;
                }

                if (bMinus)
                {
                    ret = ret * -1;
                }
            }
            else
            {
                ret = nagasa;
            }

            return ret;
        }

        /// <summary>
        /// 摘要欄の長さと摘要ピッチにより本数を算出する
        /// </summary>
        /// <param name="tekinNagasa">摘要欄の長さ</param>
        /// <param name="pitch">摘要ピッチ</param>
        /// <returns></returns>
        protected int CalTekinHonsu(decimal tekinNagasa, decimal pitch)
        {
            decimal ret = 0;
            int honsu = 0;

            // A zero pitch throws DivideByZeroException.
            ret = tekinNagasa / pitch;
            // 小数１桁で切り捨てをし、切り上げ
            ret = Math.Floor(ret*10) / 10;
            // The quotient is first cut to one decimal, then rounded up, so an overshoot below one
            // tenth does not add a bar. For example 1.01 / 0.2 = 5.05 becomes 5.0 and then 5,
            // while 1.03 / 0.2 = 5.15 becomes 5.1 and then 6.
            honsu = (int)Math.Ceiling(ret);

            return honsu;
        }
    }
}
