/*
 * Handles the server side of a web service that stores and loads 雑トリ header rows
 * (UdtZatsuToriInfo) and their detail rows (UdtZatsuHiroi) through stored procedures, and runs a
 * calculation over them. Before writing, each length field given as a formula string is split: a
 * value that parses as a whole number goes into its numeric column, and anything else stays in the
 * text column. On reading, that split is undone by copying numbers back into empty text columns,
 * so the client always edits text. Reads run as parallel tasks that assign to captured locals. A
 * call counts as successful only if every one of those locals is non-null after Task.WaitAll.
 * Every method reports its outcome through setStatus and then returns the same prm object through
 * returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Calc;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER
{
    /// <summary>
    /// 雑トリ入力サービスクラス
    /// </summary>
    /// <remarks>
    /// 雑トリ入力のサービスクラスです。
    /// </remarks>
    public class M090_ZatsuHiroi : KRcServiceBase, IM090_ZatsuHiroi
    {
        /// <summary>
        /// 汎用DBに登録する。
        /// <param name="prm">WebServiceサービスクラス(雑トリ入力)</param>
        /// </summary>
        public WsZatsuToriHiroi WriteZatsuData(WsZatsuToriHiroi prm)
        {
            // A reference-mode connection skips the write entirely but still reports OK, so the
            // client gets its own data back unchanged and no error.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                return returnResponse(prm);
            }

            // Set to true only when the stored procedure returns NO_ERR, and it gates the
            // read-back below. An exception before that point leaves it false.
            bool ret;
            IEnumerable<UdtZatsuToriInfo> retToriInfo = null;
            IEnumerable<UdtZatsuHiroi> retHiroi = null;
            ret = false;
            try
            {
                // 汎用補正
                foreach (UdtZatsuHiroi updPRow in prm.ZatsuHiroi)
                {
                    // Splits each formula field into a numeric column and a text column, changing
                    // the request rows in place before they become table parameters. After the
                    // loop, at most one column of each pair holds a value, and both are null when
                    // the text was null.
                    int useCalcInt = 0;

                    // 枠幅(計算式) → 枠幅(数値型)            
                    if (Int32.TryParse(updPRow.WAKU_HABA_SHIKI, out useCalcInt))
                    {
                        // A plain number such as "1200" moves to the numeric column and the text
                        // is cleared, so the value is stored only once.
                        updPRow.WAKU_HABA = useCalcInt;
                        updPRow.WAKU_HABA_SHIKI = null;
                    }
                    else
                    {
                        // The text is not a plain integer (for example "L+50", or null, which
                        // TryParse rejects), so any numeric value the client sent is cleared and
                        // only the text is kept.
                        updPRow.WAKU_HABA = null;
                    }

                    // 枠長(計算式) → 枠長(数値型)           
                    useCalcInt = 0;
                    // The frame length pair follows the same rule, and useCalcInt is reset to 0
                    // before each parse.
                    if (Int32.TryParse(updPRow.WAKU_LEN_SHIKI, out useCalcInt))
                    {
                        updPRow.WAKU_LEN = useCalcInt;
                        updPRow.WAKU_LEN_SHIKI = null;
                    }
                    else
                    {
                        updPRow.WAKU_LEN = null;
                    }

                    // 適長(計算式) → 適長(数値型)           
                    useCalcInt = 0;
                    // The 適長 length pair follows the same rule.
                    if (Int32.TryParse(updPRow.TEKIN_LEN_SHIKI, out useCalcInt))
                    {
                        updPRow.TEKIN_LEN = useCalcInt;
                        updPRow.TEKIN_LEN_SHIKI = null;
                    }
                    else
                    {
                        updPRow.TEKIN_LEN = null;
                    }

                    // 算定長(計算式) → 算定長(数値型)           
                    useCalcInt = 0;
                    // The 算定 length pair follows the same rule, and it is the last pair split
                    // before the rows go to the database.
                    if (Int32.TryParse(updPRow.HON_CALC_LEN_SHIKI, out useCalcInt))
                    {
                        updPRow.HON_CALC_LEN = useCalcInt;
                        updPRow.HON_CALC_LEN_SHIKI = null;
                    }
                    else
                    {
                        updPRow.HON_CALC_LEN = null;
                    }
                }

                // DataBaseAccessオブジェクト取得
                using (DataBaseAccess coaDBM = getDataBaseAccess(
                        typeof(ProcedureConstant.WriteZatsuData).Name,
                        prm.DBConnection.InstanceName,   // インスタンス名を設定
                        prm.DBConnection.UserName,       // ユーザー名を設定
                        prm.DBConnection.Password,        // パスワードを設定
                        prm.SelectedBuken.BUKEN_NM        // 物件名
                ))
                {
                    //SQLパラメータの初期化
                    //SQLパラメータにパラメータを設定する   
                    coaDBM.SetParam("UdtZatsuToriInfo", SqlDbType.Structured, prm.ZatsuToriInf.List2DataTable());
                    // Four structured parameters go to the procedure in one call. The detail table
                    // already holds the split values produced by the loop above.
                    coaDBM.SetParam("UdtZatsuHiroi", SqlDbType.Structured, prm.ZatsuHiroi.List2DataTable());
                    coaDBM.SetParam("UdtToriInfoNum", SqlDbType.Structured, prm.ToriInfoNum.List2DataTable());
                    coaDBM.SetParam("UdtHiroiNum", SqlDbType.Structured, prm.HiroiNum.List2DataTable());
                    // ExecProcedure runs inside the using block, so the connection object is
                    // disposed even if the procedure throws. Any throw lands in the catch below
                    // and gives NG.
                    coaDBM.ExecProcedure();

                    // ストアドのリターン値取得
                    SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE val = coaDBM.ReturnValue;

                    // ストアドから返却された値が0の場合
                    if (val == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NO_ERR)
                    {
                        // Any return value other than NO_ERR leaves ret false, which skips the
                        // read-back and reports NG.
                        ret = true;
                    }
                }

                // After a successful write, both lists are read back from the database, so the
                // response carries what was actually stored rather than the request rows.
                if (ret == true)
                {
                    // The two reads are independent, so they run at the same time. Each lambda
                    // writes only its own captured local.
                    Task[] tasks = new Task[2];
                    tasks[0] = Task.Factory.StartNew(() => {
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadZatsuToriInf(
                                this,
                                prm.DBConnection,
                                prm.SelectedBuken.BUKEN_NM,
                                prm.InputInf);
                    });
                    tasks[1] = Task.Factory.StartNew(() => {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroi(
                                this,
                                prm.DBConnection,
                                prm.SelectedBuken.BUKEN_NM,
                                prm.InputInf);
                    });

                    // Waiting here makes both locals safe to read. An exception in either task
                    // comes back as an AggregateException and is caught below as NG.
                    Task.WaitAll(tasks);

                    // Each read is treated as failed when it returns null. One failure marks the
                    // whole call NG even though the write has already succeeded.
                    if (retToriInfo != null && retHiroi != null)
                    {
                        // The lists in the response are replaced only on full success. On NG, the
                        // split request rows from the loop above are returned instead.
                        prm.ZatsuToriInf = retToriInfo;
                        prm.ZatsuHiroi = retHiroi;

                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }

                }
                else
                {
                    // The procedure reported an error, so no read-back is attempted.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch
            {
                // Every exception, including one thrown inside a task, collapses into NG with no
                // detail passed on.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            // The response is prm itself, holding whatever lists it has at this point.
            return returnResponse(prm);
        }

        /// <summary>
        /// 汎用DBに登録する。(全上書き)
        /// <param name="prm">WebServiceサービスクラス(雑トリ入力)</param>
        /// </summary>
        public WsZatsuToriHiroi WriteZatsuDataAll(WsZatsuToriHiroi prm)
        {
            // As in the incremental write, reference mode reports OK without touching the
            // database.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                return returnResponse(prm);
            }

            try
            {
                // These two lists are rebuilt from the flat grid rows in ZatsuHiroiAll, where each
                // grid row carries both header columns and detail columns.
                List<UdtZatsuToriInfo> list = new List<UdtZatsuToriInfo>();
                List<UdtZatsuHiroi> listHiroi = new List<UdtZatsuHiroi>();

                // The counters number headers and details from 1 in input order, and each also
                // sets its row's display order (HYOJI_JUN).
                int toriKey = 0;
                int hiroiKey = 0;
                // This holds the most recent header. Every detail row built later takes its
                // TORI_KEY and INPUT_KBN from it, so the order of the grid rows defines which
                // header each detail belongs to.
                UdtZatsuToriInfo UdtZatsuToriInfo = new UdtZatsuToriInfo();
                UdtZatsuHiroi UdtZatsuHiroi = new UdtZatsuHiroi();

                // 画面入力内容をList<UdtZatsuToriInfo,UdtZatsuHiroi>に設定
                foreach (UdtZatsuHiroiAll nowRow in prm.ZatsuHiroiAll)
                {
                    // The first grid row always starts a header, even when its header cells are
                    // empty. A later row starts a new header only if at least one of the eight
                    // header cells is non-null; otherwise it continues the previous header.
                    if (toriKey == 0 ||
                        !(nowRow.KUTAI_KBN_CD == null && 
                        nowRow.BUI_MOJI == null &&
                        nowRow.KIGO == null &&
                        nowRow.KAI_CD_S == null &&
                        nowRow.KAI_CD_E == null &&
                        nowRow.TORI_NM == null &&
                        nowRow.PC_KBN == null &&
                        nowRow.TORI_BAISU == null)
                    )
                    {
                        // The pre-increment gives the first header TORI_KEY 1 and HYOJI_JUN 1. For
                        // grid rows A (header cells filled), B (header cells empty) and C
                        // (filled), headers get keys 1 and 2, and B's detail attaches to key 1.
                        UdtZatsuToriInfo = new UdtZatsuToriInfo
                        {
                            TORI_KEY = ++toriKey,
                            HYOJI_JUN = toriKey,
                            INPUT_KBN = prm.InputInf,
                            ROW_COLOR = nowRow.ROW_COLOR,
                            KUTAI_KBN_CD = nowRow.KUTAI_KBN_CD,
                            BUI_MOJI = nowRow.BUI_MOJI,
                            KIGO = nowRow.KIGO,
                            KAI_CD_S = nowRow.KAI_CD_S,
                            KAI_CD_E = nowRow.KAI_CD_E,
                            TORI_NM = nowRow.TORI_NM,
                            PC_KBN = nowRow.PC_KBN,
                            TORI_BAISU = nowRow.TORI_BAISU,
                            MEMO = nowRow.MEMO,
                            SEQ = nowRow.SEQ
                        };
                        // The header is added before the detail check below, so a header row whose
                        // detail cells are all empty still produces a header with no details.
                        list.Add(UdtZatsuToriInfo);
                    }

                    // A detail row is skipped only when every detail cell is null. A single
                    // non-null value, such as a memo or an ID, is enough to keep it.
                    if (
                        nowRow.MEMO_H == null && // 付帯:メモ
                        nowRow.CON_KYODO_CD == null && // C:共同記号
                        nowRow.CON_MINUS_SHIJI == null && // C:－指示
                        nowRow.CON_TAKASA == null && // C:高さ
                        nowRow.CON_HABA == null && // C:幅
                        nowRow.CON_LEN == null && // C:長さ
                        nowRow.CON_KASHO == null && // C:加工

                        // 型設定
                        nowRow.KATASHU_CD == null && // 型番号

                        // 枠印
                        nowRow.WAKU_MINUS_SHIJI == null && // W:－記号
                        nowRow.WAKU_HABA_SHIKI == null && // W:幅
                        nowRow.WAKU_LEN_SHIKI == null && // W:長さ
                        nowRow.WAKU_KASHO == null && // W:加工記号

                        // 適長
                        nowRow.BUZAI_SHUBETSU_KBN == null && // T:部材種別区分
                        nowRow.TEKIN_NM == null && // T:適数
                        nowRow.SPIRAL_KBN == null && // T:スパイラル区分
                        nowRow.TEKIN_ZAI_CD == null && // T:適材記号
                        nowRow.TEKIN_KEI_1 == null && // T:径1
                        nowRow.TEKIN_KEI_2 == null && // T:径2
                        nowRow.TEKIN_MINUS_SHIJI == null && // T:－記号
                        nowRow.TEKIN_LEN_SHIKI == null && // T:長さ
                        nowRow.TEI_LEN_SHIKI == null && // T:T
                        nowRow.TGT_LEN_SHIKI == null && // T:長さ                     
                        nowRow.TGT_KASHO == null && // T:加工

                        // 算定
                        nowRow.HON == null && // H:算定本数
                        nowRow.HON_CALC_LEN_SHIKI == null && // H:算定長さ
                        nowRow.HON_CALC_PITCH == null && // H:算定P(強)

                        nowRow.KASHO == null && // 規格加工
                        nowRow.ID == null // 識別
                    )
                    {
                        // Skipping here leaves hiroiKey unchanged, so the detail keys stay
                        // consecutive: three grid rows with only the second one empty give keys 1
                        // and 2.
                        continue;
                    }

                    // The detail is linked to whichever header was last created. ROW_COLOR_H,
                    // MEMO_H and SEQ_H are the detail-side counterparts of the header's color,
                    // memo and sequence.
                    UdtZatsuHiroi = new UdtZatsuHiroi
                    {
                        // 枠
                        TORI_KEY = UdtZatsuToriInfo.TORI_KEY,
                        HIROI_KEY = ++hiroiKey,
                        HYOJI_JUN = hiroiKey,
                        INPUT_KBN = UdtZatsuToriInfo.INPUT_KBN,
                        ROW_COLOR = nowRow.ROW_COLOR_H,
                        MEMO = nowRow.MEMO_H, // 付帯:メモ
                        CON_KYODO_CD = nowRow.CON_KYODO_CD, // C:共同記号
                        CON_MINUS_SHIJI = nowRow.CON_MINUS_SHIJI, // C:－指示
                        CON_TAKASA = nowRow.CON_TAKASA, // C:高さ
                        CON_HABA = nowRow.CON_HABA, // C:幅
                        CON_LEN = nowRow.CON_LEN, // C:長さ
                        CON_KASHO = nowRow.CON_KASHO, // C:加工

                        // 型設定
                        KATASHU_CD = nowRow.KATASHU_CD, // 型番号

                        // 枠印
                        WAKU_MINUS_SHIJI = nowRow.WAKU_MINUS_SHIJI, // W:－記号
                        WAKU_KASHO = nowRow.WAKU_KASHO, // W:加工記号

                        // 適長
                        BUZAI_SHUBETSU_KBN = nowRow.BUZAI_SHUBETSU_KBN, // T:部材種別区分
                        TEKIN_NM = nowRow.TEKIN_NM, // T:適数
                        SPIRAL_KBN = nowRow.SPIRAL_KBN, // T:スパイラル区分
                        TEKIN_ZAI_CD = nowRow.TEKIN_ZAI_CD, // T:適材記号
                        TEKIN_KEI_1 = nowRow.TEKIN_KEI_1, // T:径1
                        TEKIN_KEI_2 = nowRow.TEKIN_KEI_2, // T:径2
                        TEKIN_MINUS_SHIJI = nowRow.TEKIN_MINUS_SHIJI, // T:－記号
                        TEI_LEN_SHIKI = nowRow.TEI_LEN_SHIKI, // T:T
                        TGT_LEN_SHIKI = nowRow.TGT_LEN_SHIKI, // T:長さ
                        TGT_KASHO = nowRow.TGT_KASHO, // T:加工

                        // 算定
                        HON = nowRow.HON, // H:算定本数
                        HON_CALC_PITCH = nowRow.HON_CALC_PITCH, // H:算定P(強)

                        KASHO = nowRow.KASHO, // 規格加工
                        ID = nowRow.ID, // 識別
                        SEQ = nowRow.SEQ_H // SEQ
                    };

                    // 枠幅
                    int useCalcInt = 0;
                    // The four length fields use the same split as the incremental write, but on a
                    // new object: "1200" sets WAKU_HABA to 1200 and leaves WAKU_HABA_SHIKI unset,
                    // while text that does not parse is copied into WAKU_HABA_SHIKI and the number
                    // is left unset.
                    if (Int32.TryParse(nowRow.WAKU_HABA_SHIKI, out useCalcInt))
                    {
                        UdtZatsuHiroi.WAKU_HABA = useCalcInt;
                    }
                    else
                    {
                        // When the source text is null, copying it sets nothing new, so both
                        // columns of the pair stay empty.
                        UdtZatsuHiroi.WAKU_HABA_SHIKI = nowRow.WAKU_HABA_SHIKI;
                    }

                    // 枠長さ
                    if (Int32.TryParse(nowRow.WAKU_LEN_SHIKI, out useCalcInt))
                    {
                        UdtZatsuHiroi.WAKU_LEN = useCalcInt;
                    }
                    else
                    {
                        UdtZatsuHiroi.WAKU_LEN_SHIKI = nowRow.WAKU_LEN_SHIKI;
                    }

                    // 適長長さ
                    if (Int32.TryParse(nowRow.TEKIN_LEN_SHIKI, out useCalcInt))
                    {
                        UdtZatsuHiroi.TEKIN_LEN = useCalcInt;
                    }
                    else
                    {
                        UdtZatsuHiroi.TEKIN_LEN_SHIKI = nowRow.TEKIN_LEN_SHIKI;
                    }

                    // 算定長さ
                    if (Int32.TryParse(nowRow.HON_CALC_LEN_SHIKI, out useCalcInt))
                    {
                        UdtZatsuHiroi.HON_CALC_LEN = useCalcInt;
                    }
                    else
                    {
                        UdtZatsuHiroi.HON_CALC_LEN_SHIKI = nowRow.HON_CALC_LEN_SHIKI;
                    }

                    // Details are added in grid order, which matches their HIROI_KEY order.
                    listHiroi.Add(UdtZatsuHiroi);
                }

                // A grid holding only one blank row still creates a header, because the first row
                // always does. This check drops that header so the procedure receives two empty
                // tables instead of one empty header.
                if (list.Count == 1 && listHiroi.Count == 0)
                {
                    UdtZatsuToriInfo info = list.First();
                    if ((info.ROW_COLOR == null || info.ROW_COLOR == -1) &&
                        info.KUTAI_KBN_CD == null && 
                        info.BUI_MOJI == null &&
                        info.KIGO == null &&
                        info.KAI_CD_S == null &&
                        info.KAI_CD_E == null &&
                        info.TORI_NM == null &&
                        info.PC_KBN == null &&
                        info.TORI_BAISU == null &&
                        info.MEMO == null &&
                        info.SEQ == null
                    )
                    {
                        // A header counts as blank only when every field checked above is null and
                        // its color is null or -1. A blank row with any other color keeps its
                        // header.
                        list = new List<UdtZatsuToriInfo>();
                    }
                }

                // 基本情報登録処理
                using (var coaDBM = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteZatsuDataAll).Name,
                    prm.DBConnection.InstanceName,   // インスタンス名を設定
                    prm.DBConnection.UserName,       // ユーザー名を設定
                    prm.DBConnection.Password,       // パスワードを設定
                    prm.SelectedBuken.BUKEN_NM       // 物件名
                    )
                    )
                {
                    //SQLパラメータの初期化
                    coaDBM.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    // The whole input category's data is sent in one call. INPUT_KBN is passed
                    // separately, so the procedure gets it even when both tables are empty.
                    coaDBM.SetParam("UdtZatsuToriInfo", SqlDbType.Structured, list.List2DataTable());
                    coaDBM.SetParam("UdtZatsuHiroi", SqlDbType.Structured, listHiroi.List2DataTable());
                    // The procedure runs inside the using block, so the connection object is
                    // disposed even when it throws.
                    coaDBM.ExecProcedure();

                    // ストアドのリターン値取得
                    SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE val = coaDBM.ReturnValue;

                    // ストアドから返却された値が0の場合
                    if (val == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NO_ERR)
                    {
                        // Unlike the incremental write, a successful full write does not read
                        // anything back. The response carries the caller's own ZatsuHiroiAll.
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    }
                }
            }
            catch
            {
                // Any exception during regrouping or the write is reported only as NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// 汎用DBから読込む。
        /// <param name="prm">WebServiceサービスクラス(雑トリ入力)</param>
        /// </summary>
        public WsZatsuToriHiroi ReadZatsuData(WsZatsuToriHiroi prm)
        {
            // Reading is not blocked in reference mode. Only the write methods check that flag.
            try
            {
                IEnumerable<UdtZatsuToriInfo> retToriInfo = null;
                IEnumerable<UdtZatsuHiroi> retHiroi = null;
                Task[] tasks = new Task[2];
                tasks[0] = Task.Factory.StartNew(() => {
                    // When Tabuken is set, the data is read from that other property through its
                    // own connection instead of the selected one, for example to copy data across
                    // properties. Both tasks decide the same way, so the two lists always come
                    // from the same source.
                    if (prm.Tabuken == null)
                    {
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadZatsuToriInf(
                                        this,
                                        prm.DBConnection,
                                        prm.SelectedBuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                    else
                    {
                        retToriInfo = Utility.ExecReadProcedureUtility.ExecReadZatsuToriInf(
                                        this,
                                        prm.TabukenDBConnection,
                                        prm.Tabuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                });
                tasks[1] = Task.Factory.StartNew(() => {
                    if (prm.Tabuken == null)
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroi(
                                        this,
                                        prm.DBConnection,
                                        prm.SelectedBuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                    else
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroi(
                                        this,
                                        prm.TabukenDBConnection,
                                        prm.Tabuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                });

                // The two reads run at the same time. WaitAll joins them before the captured
                // results are used, and a failure in either task arrives here as an exception.
                Task.WaitAll(tasks);

                // Both lists must come back non-null. If only one succeeds, the response keeps its
                // original lists and is marked NG.
                if (retToriInfo != null && retHiroi != null)
                {
                    prm.ZatsuToriInf = retToriInfo;
                    prm.ZatsuHiroi = retHiroi;
                    // 汎用補正
                    foreach (UdtZatsuHiroi updPRow in prm.ZatsuHiroi)
                    {
                        // 枠幅(数値型) → 枠幅(計算式)            
                        if (updPRow.WAKU_HABA != null && updPRow.WAKU_HABA_SHIKI == null)
                        {
                            // This reverses the write-time split: a stored WAKU_HABA of 1200 with
                            // no formula becomes the text "1200", while a stored formula text is
                            // kept unchanged.
                            updPRow.WAKU_HABA_SHIKI = updPRow.WAKU_HABA.ToString();
                        }
                        // 枠長(数値型) → 枠長(計算式)           
                        if (updPRow.WAKU_LEN != null && updPRow.WAKU_LEN_SHIKI == null)
                        {
                            updPRow.WAKU_LEN_SHIKI = updPRow.WAKU_LEN.ToString();
                        }
                        // 適長(数値型) → 適長(計算式)           
                        if (updPRow.TEKIN_LEN != null && updPRow.TEKIN_LEN_SHIKI == null)
                        {
                            updPRow.TEKIN_LEN_SHIKI = updPRow.TEKIN_LEN.ToString();
                        }
                        // 算定長(数値型) → 算定長(計算式)           
                        if (updPRow.HON_CALC_LEN != null && updPRow.HON_CALC_LEN_SHIKI == null)
                        {
                            updPRow.HON_CALC_LEN_SHIKI = updPRow.HON_CALC_LEN.ToString();
                        }
                    }

                    // OK is reported only after every detail row has had its text columns filled
                    // in.
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }
        /// <summary>
        /// 汎用DBから読込み(全取込)
        /// <param name="prm">WebServiceサービスクラス(雑トリ入力)</param>
        /// </summary>
        public WsZatsuToriHiroi ReadZatsuAllData(WsZatsuToriHiroi prm)
        {
            try
            {
                IEnumerable<UdtZatsuHiroiAll> retHiroi = null;
                // There is a single read, but it still runs as a task with WaitAll, so exceptions
                // surface the same way as in the other reads.
                Task[] tasks = new Task[1];
                tasks[0] = Task.Factory.StartNew(() => {
                    if (prm.Tabuken == null)
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroiAll(
                                        this,
                                        prm.DBConnection,
                                        prm.SelectedBuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                    else
                    {
                        retHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroiAll(
                                        this,
                                        prm.TabukenDBConnection,
                                        prm.Tabuken.BUKEN_NM,
                                        prm.InputInf);
                    }
                });
                Task.WaitAll(tasks);

                if (retHiroi != null)
                {
                    // The flat grid rows are returned as they are, and only the empty formula text
                    // is filled in from the numbers, as in the split read.
                    prm.ZatsuHiroiAll = retHiroi;
                    // 汎用補正
                    foreach (UdtZatsuHiroiAll updPRow in prm.ZatsuHiroiAll)
                    {
                        // 枠幅(数値型) → 枠幅(計算式)            
                        if (updPRow.WAKU_HABA != null && updPRow.WAKU_HABA_SHIKI == null)
                        {
                            updPRow.WAKU_HABA_SHIKI = updPRow.WAKU_HABA.ToString();
                        }
                        // 枠長(数値型) → 枠長(計算式)           
                        if (updPRow.WAKU_LEN != null && updPRow.WAKU_LEN_SHIKI == null)
                        {
                            updPRow.WAKU_LEN_SHIKI = updPRow.WAKU_LEN.ToString();
                        }
                        // 適長(数値型) → 適長(計算式)           
                        if (updPRow.TEKIN_LEN != null && updPRow.TEKIN_LEN_SHIKI == null)
                        {
                            updPRow.TEKIN_LEN_SHIKI = updPRow.TEKIN_LEN.ToString();
                        }
                        // 算定長(数値型) → 算定長(計算式)           
                        if (updPRow.HON_CALC_LEN != null && updPRow.HON_CALC_LEN_SHIKI == null)
                        {
                            updPRow.HON_CALC_LEN_SHIKI = updPRow.HON_CALC_LEN.ToString();
                        }
                    }

                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                }
            }
            catch
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
            }
            return returnResponse(prm);
        }

        /// <summary>
        /// Loads the reference data the calculation needs, runs the 単独増打 calculation over the
        /// header and detail lists in the request, and on success replaces those lists with the
        /// results.
        /// </summary>
        public WsZatsuMashiuchi ReadTanMashiData(WsZatsuMashiuchi prm)
        {
            try
            {
                // 検索条件設定
                IEnumerable<UdtTeiChakuHyo> teichakuHyo = null;
                IEnumerable<UdtTekinKeiBetsuZaishu> tekinKeibetsuZaishu = null;
                UdtTsusoku tsusoku = null;
                IEnumerable<UdtKaiKijun> kaiKijun = null;
                IEnumerable<UdtHariMashiuchiKijun> hariMashiuchiKijun = null;
                IEnumerable<UdtHariListIndex> hariListIndex = null;

                UdtBukenGaiyo bukenGaiyo = null;

                // The BukenGaiyo read runs on its own and is awaited first, because its
                // KOKUSAI_TEKIN_FLG is an argument to one of the six reads that follow.
                Task[] tasks1 = new Task[1];
                tasks1[0] = Task.Factory.StartNew(() =>
                {
                    bukenGaiyo = Utility.ExecReadProcedureUtility.ExecReadBukenGaiyo(
                                this,
                                prm.DBConnection,
                                prm.SelectedBuken.BUKEN_NM);
                });
                // The flag defaults to false when BukenGaiyo is null, but a non-null BukenGaiyo
                // passes on its flag as it is, which may be null.
                bool? kokusaiTekinFlg = false;
                Task.WaitAll(tasks1);
                if (bukenGaiyo != null)
                {
                    kokusaiTekinFlg = bukenGaiyo.KOKUSAI_TEKIN_FLG;
                }

                // These six reads do not depend on each other, so they run at the same time. Only
                // tasks[0] passes null as its last argument.
                Task[] tasks = new Task[6];
                tasks[0] = Task.Factory.StartNew(() => {
                    teichakuHyo = Utility.ExecReadProcedureUtility.ExecReadTeiChakuHyo(
                                    this,
                                    prm.DBConnection,
                                    prm.SelectedBuken.BUKEN_NM,
                                    null);
                });
                tasks[1] = Task.Factory.StartNew(() => {
                    tekinKeibetsuZaishu = Utility.ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(
                                            this,
                                            prm.DBConnection,
                                            prm.SelectedBuken.BUKEN_NM,
                                            kokusaiTekinFlg);
                });
                tasks[2] = Task.Factory.StartNew(() =>
                {
                    tsusoku = Utility.ExecReadProcedureUtility.ExecReadTsusoku(
                        this,
                        prm.DBConnection,
                        prm.SelectedBuken.BUKEN_NM);
                });
                tasks[3] = Task.Factory.StartNew(() =>
                {
                    kaiKijun = Utility.ExecReadProcedureUtility.ExecReadKaiKijun(
                                this,
                                prm.DBConnection,
                                prm.SelectedBuken.BUKEN_NM);
                });
                tasks[4] = Task.Factory.StartNew(() =>
                {
                    hariMashiuchiKijun = Utility.ExecReadProcedureUtility.ExecReadHariMashiuchiKijun(
                                        this,
                                        prm.DBConnection,
                                        prm.SelectedBuken.BUKEN_NM);
                });
                tasks[5] = Task.Factory.StartNew(() =>
                {
                    hariListIndex = Utility.ExecReadProcedureUtility.ExecReadHariListIndex(
                                    this,
                                    prm.DBConnection,
                                    prm.SelectedBuken.BUKEN_NM);
                });

                // Every read must finish before any result is checked. An exception in any of them
                // reaches the outer catch.
                Task.WaitAll(tasks);

                // If any of the six reads returns null, the calculation is not run and the call
                // returns NG immediately.
                if (teichakuHyo != null
                    && tekinKeibetsuZaishu != null
                    && tsusoku != null
                    && kaiKijun != null
                    && hariMashiuchiKijun != null
                    && hariListIndex != null)
                {
                    prm.TeiChakuHyo = teichakuHyo;
                    prm.TekinKei = tekinKeibetsuZaishu;
                    prm.Tsusoku = tsusoku;
                    prm.KaiKijun = kaiKijun;
                    // Where() is lazy, so the filter is re-evaluated each time HariMashiuchiKijun
                    // is enumerated, both by Count here and by First below.
                    prm.HariMashiuchiKijun = hariMashiuchiKijun.Where(x => x.KIJUNCHI_FLG == true);
                    // When no row has KIJUNCHI_FLG set, the row with KEY 1 is used instead. If no
                    // row has that key either, the First call below throws and the catch reports
                    // NG.
                    if (prm.HariMashiuchiKijun.Count() == 0)
                    {
                        prm.HariMashiuchiKijun = hariMashiuchiKijun.Where(x => x.KEY == 1);
                    }
                    prm.UdtHariListIndex = hariListIndex;
                }
                else
                {
                    //データ取得失敗
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.STATUS_NG);
                    return returnResponse(prm);
                }

                // ロジッククラスの呼び出し
                M090_001_CreateZatsuMashiuchi calc = new M090_001_CreateZatsuMashiuchi(
                    prm.KokusaiTekinFlg,
                    prm.TeiChakuHyo,
                    prm.TekinKei,
                    prm.Tsusoku,
                    prm.KaiKijun,
                    prm.HariMashiuchiKijun.First(),
                    null,
                    prm.UdtHariListIndex,
                    null,
                    null,
                    prm.ZatsuToriInf,
                    prm.ZatsuHiroi);
                // The calculation receives the request's own header and detail lists along with
                // the reference data loaded above. Its return code selects the status: 0 means OK,
                // 1 means no data, and any other value means error.
                int retVal = calc.CreateTandokuMashiUchiMain();

                // 取り出したデータを画面に表示するため結果セットを変換して返す
                if (retVal == 0)
                {
                    //正常終了
                    setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.STATUS_OK);
                    // Only a return value of 0 replaces the lists. With no data or an error, the
                    // response keeps the request lists unchanged.
                    prm.ZatsuToriInf = calc.ZatsuToriInfo;
                    prm.ZatsuHiroi = calc.ZatsuHiroi;
                }
                else if (retVal == 1)
                {
                    //該当データなし
                    setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.STATUS_NODATA);
                }
                else
                {
                    //ロジック失敗 
                    setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.STATUS_ERROR);
                }

            }
            catch
            {
                // This method reports through the three-way STATUS_OK_NG_NODATA enum, including in
                // the catch. The other methods use the two-way STATUS_OK_NG.
                setStatus(ServiceStatusConstant.STATUS_OK_NG_NODATA.STATUS_NG);
            }
            return returnResponse(prm);
        }
    }
}
