/*
 * Turns flat grid rows into two linked record sets (tori records and the hiroi records under them)
 * and saves both through one stored procedure as table-valued parameters. The read method loads
 * the combined rows back into the same parameter object. Both methods record OK or NG through
 * setStatus and return the parameter object through returnResponse, so callers must check the
 * status rather than rely on exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using K_RC_SERVER.Base;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using System.IO.Compression;
using System.Collections;
using System.ServiceModel.Web;
using System.ServiceModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_RC_SERVER
{
    public class M080_ZatsuShiryoHiroi : KRcServiceBase, IM080_ZatsuShiryoHiroi
    {
        /// <summary>
        /// 雑資料拾い入力データ更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsZatsuShiryoToriHiroi WriteZatsuShiryoDataAll(WsZatsuShiryoToriHiroi prm)
        {

            // In reference mode nothing is written, yet the call still reports OK.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                return returnResponse(prm);
            }

            try
            {
                var listTori = new List<UdtZatsuShiryoToriInfo>();
                var listHiroi = new List<UdtZatsuShiryoHiroi>();
                // These running counters become the 1-based TORI_KEY/HIROI_KEY and HYOJI_JUN
                // values, so the keys follow row order.
                var colorTori = 0;
                var colorHiroi = 0;
                var toriInf = new UdtZatsuShiryoToriInfo();
                var hiroiInf = new UdtZatsuShiryoHiroi();

                // A row can yield a tori record, a hiroi record, both or neither.
                foreach (var inf in prm.ZatsuShiryoHiroiAll)
                {
                    // 取り引き先入力
                    if (colorTori == 0 ||
                        inf.KUTAI_KBN_CD != null ||
                        inf.BUI_MOJI != null ||
                        inf.KIGO != null ||
                        inf.KAI_CD_S != null ||
                        inf.KAI_CD_E != null ||
                        inf.TORI_NM != null)
                    {
                        // The first row always opens a tori record, even when empty. Later rows
                        // open one only when any of the six tori columns is non-null; MEMO alone
                        // does not.
                        toriInf = new UdtZatsuShiryoToriInfo();
                        toriInf.TORI_KEY = ++colorTori;
                        toriInf.HYOJI_JUN = colorTori;  // 取り引き先キーを登録する
                        toriInf.INPUT_KBN = prm.InputInf;
                        toriInf.ROW_COLOR = inf.ROW_COLOR;
                        toriInf.KUTAI_KBN_CD = inf.KUTAI_KBN_CD;
                        toriInf.BUI_MOJI = inf.BUI_MOJI;
                        toriInf.KIGO = inf.KIGO;
                        toriInf.KAI_CD_S = inf.KAI_CD_S;
                        toriInf.KAI_CD_E = inf.KAI_CD_E;
                        toriInf.TORI_NM = inf.TORI_NM;
                        toriInf.MEMO = inf.MEMO;
                        toriInf.SEQ = inf.SEQ;
                        listTori.Add(toriInf);
                    }

                    // 雑資料拾いデータ入力
                    if (inf.MINUS_SHIJI != null
                        || inf.LEN_1 != null
                        || inf.LEN_2 != null
                        || inf.KASHO != null
                        || inf.BAISU != null
                        || inf.MEMO_H != null)
                    {
                        hiroiInf = new UdtZatsuShiryoHiroi();
                        // Each hiroi record links to the most recently opened tori record. Because
                        // the first row always opens one, this key is never left at the unset
                        // default. Example: rows A (tori fields), B (lengths only), C (both) give
                        // tori keys 1,2 and hiroi keys 1→tori 1, 2→tori 1, 3→tori 2.
                        hiroiInf.TORI_KEY = toriInf.TORI_KEY;
                        hiroiInf.HIROI_KEY = ++colorHiroi;
                        hiroiInf.HYOJI_JUN = colorHiroi;
                        hiroiInf.INPUT_KBN = toriInf.INPUT_KBN;
                        hiroiInf.ROW_COLOR = inf.ROW_COLOR_H;
                        hiroiInf.MINUS_SHIJI = inf.MINUS_SHIJI;
                        // Lengths are divided by 1000 before saving, e.g. 2500 becomes 2.5; null
                        // stays null.
                        hiroiInf.LEN_1 = inf.LEN_1 == null ? null : (decimal?)inf.LEN_1 / 1000;
                        hiroiInf.LEN_2 = inf.LEN_2 == null ? null : (decimal?)inf.LEN_2 / 1000;
                        hiroiInf.KASHO = inf.KASHO;
                        hiroiInf.BAISU = inf.BAISU;
                        hiroiInf.MEMO = inf.MEMO_H;
                        hiroiInf.SEQ = inf.SEQ_H;
                        listHiroi.Add(hiroiInf);
                    }
                }

                // 行がひとつも無い場合は、SEQ=0レコードを登録するがDBから読み込んだSEQ=0の
                // データは行が無く見えるので上書きする
                if (listTori.Count == 1 && listHiroi.Count == 0)
                {
                    // Only the forced first record can be this empty. It is dropped when it has no
                    // colour (null or -1), all tori fields and MEMO are null, and SEQ is null. A
                    // record with a SEQ came from the database and is kept so the stored row gets
                    // overwritten.
                    var inf = listTori.First();
                    if ((inf.ROW_COLOR == null || inf.ROW_COLOR == -1) &&
                        (inf.KUTAI_KBN_CD == null &&
                        inf.BUI_MOJI == null &&
                        inf.KIGO == null &&
                        inf.KAI_CD_S == null &&
                        inf.KAI_CD_E == null &&
                        inf.TORI_NM == null &&
                        inf.MEMO == null))
                    {
                        if (inf.SEQ == null)
                        {
                            // An empty grid is therefore sent as zero tori rows.
                            listTori = new List<UdtZatsuShiryoToriInfo>();
                        }
                    }
                }

                // プロシージャ
                using (var connect = getDataBaseAccess(
                    typeof(ProcedureConstant.WriteZatsuShiryoDataAll).Name,
                    prm.DBConnection.InstanceName,
                    prm.DBConnection.UserName,
                    prm.DBConnection.Password,
                    prm.SelectedBuken.BUKEN_NM,
                    null))
                {
                    // The tori and hiroi lists are converted to DataTables for the structured
                    // parameters; both go in one procedure call.
                    connect.SetParam("INPUT_KBN", SqlDbType.Char, prm.InputInf);
                    connect.SetParam("UdtZatsuShiryoToriInfo", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(listTori));
                    connect.SetParam("UdtZatsuShiryoHiroi", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable(listHiroi));
                    connect.ExecProcedure();
                    // Only PROC_OK counts as success; any other return value is reported as NG.
                    var rtn = connect.ReturnValue;
                    if (rtn == SqlServerConstant.RETURN_VALUE.PROC_OK)
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                    }
                    else
                    {
                        setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                    }
                }
            }
            catch
            {
                // Any exception, including connection failures, becomes NG, and prm is still
                // returned.
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            return returnResponse(prm);
        }

        /// <summary>
        /// 雑資料拾い入力データ（取引先＆拾いを返す）
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>

        public WsZatsuShiryoToriHiroi ReadZatsuShiryoDataAll(WsZatsuShiryoToriHiroi prm)
        {
            // The task assigns this variable; it stays null if the read returns nothing or throws.
            IEnumerable<UdtZatsuShiryoHiroiAll> retHiroi = null;
            try
            {
                // A single task is started and awaited at once. Task.WaitAll rethrows a fault as
                // an AggregateException, which the catch below turns into NG.
                var tasks = new Task[]{
                    Task.Factory.StartNew(() =>
                    {
                          retHiroi = ExecReadProcedureUtility.ExecReadZatsuShiryoHiroiAll(this,
                            prm.DBConnection
                            , prm.SelectedBuken.BUKEN_NM
                            , prm.InputInf);
                    })
                };
                Task.WaitAll(tasks);
                // A null result is NG. Otherwise the read rows replace prm.ZatsuShiryoHiroiAll.
                if (retHiroi != null)
                {
                    prm.ZatsuShiryoHiroiAll = retHiroi;
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                }
            }
            catch
            {
                setStatus(K_RC_COMMON_LIB.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // prm is returned on every path; on failure its row list is left as the caller sent
            // it.
            return returnResponse(prm);
        }
    }
}
