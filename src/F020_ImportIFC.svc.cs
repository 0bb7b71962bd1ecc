/*
 * Serves an import of building data: GetIFCPrm fills a request object with lookup lists read from
 * the database and sends it back, and RegistIFCData writes an imported building to the database.
 * RegistIFCData reads the stored overview and floor standards for NewBukenKanri.BUKEN_NM and
 * overlays values from the request onto them. It then sends the overview, the floors and fourteen
 * member lists to stored procedures one by one, in a fixed order, through a shared success flag.
 * Both methods set a status with setStatus just before calling returnResponse, and every return
 * path does so.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Base;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using K_RC_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_RC_SERVER
{
    /// <summary>
    /// The class declares no fields. Each public method works only on its request object and on the
    /// status it sets, and finishes by calling setStatus and then returnResponse.
    /// </summary>
    public class F020_ImportIFC : KRcServiceBase, IF020_ImportIFC
    {
        #region GetIFCPrm
        /// <summary>
        /// 配筋に必要なマスタ情報を取得して、返却します。
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public WsIFCPrm GetIFCPrm(WsIFCPrm prm) {

            // The six reads run in the order shown and each stores its list straight onto prm. If
            // one throws, the later reads are skipped and their lists keep whatever the caller
            // sent. The last four reads are filtered by prm.SelectedBuken.BUKEN_NM, so a null
            // SelectedBuken throws there and ends up as NG.
            try
            {
                // 用途名取得
                prm.YoutoNmList = ExecReadProcedureUtility.ExecReadYoutoNm(this, prm.DBConnection);

                // 構造名取得
                prm.KozoNmList = ExecReadProcedureUtility.ExecReadKozoNm(this, prm.DBConnection);

                // コンクリート工程取得
                prm.ConKyodoList = ExecReadProcedureUtility.ExecReadConKyodo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // 型枠種別取得
                prm.KatawakuShubetsuList = ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // コンクリート・型枠・鉄骨/鉄筋材料取得
                prm.TekinZaishuList = ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // 鉄骨材質の取得
                prm.TekotsuZaishitsuList = ExecReadProcedureUtility.ExecReadTekotsuZaishitsu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                // Reached only when all six reads returned without throwing.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);

            }
            catch (Exception e)
            {
                // The exception itself is not passed back, so the caller sees only the NG status.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // prm is returned on both OK and NG. After a failure it may hold some lists that were
            // refreshed and others that were not.
            return returnResponse(prm);
        }
        #endregion

        #region RegistIFCData
        /// <summary>
        /// 配筋情報を登録します。
        /// </summary>
        /// <param name="prm"></param>
        public void RegistIFCData(WsIFCRegist prm)
        {
            // In reference mode the method reports OK at once and writes nothing.
            if (prm.DBConnection.IsReferenceModeServer)
            {
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // The early return is needed so that the response is not produced a second time by
                // the returnResponse call at the end of the method.
                returnResponse();
                return;
            }

            // Any exception in the reads, the data-table conversions or the procedure calls lands
            // in the catch below and gives NG. Procedures that ran before the exception are not
            // undone anywhere in this method.
            try
            {
                // This one flag gates every write step below. Once any procedure returns something
                // other than NORMALL, each later if block is skipped and the final status becomes
                // NG.
                bool returnResult = true;

                //物件概要取得
                UdtBukenGaiyo NewBukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.NewBukenKanri.BUKEN_NM);
                // Nine overview fields are copied from the request onto the stored record, and
                // every other column keeps its stored value. The copy happens before GetKaikijun,
                // so that call is given the request's floor counts (KAI_KOSEI_CHIKA,
                // KAI_KOSEI_IPAN, KAI_KOSEI_PENT) and not the stored ones.
                NewBukenGaiyo.YOTO_CD = prm.BukenGaiyo.YOTO_CD;
                NewBukenGaiyo.YOTO_NM = prm.BukenGaiyo.YOTO_NM;
                NewBukenGaiyo.KOZO_CD = prm.BukenGaiyo.KOZO_CD;
                NewBukenGaiyo.KOZO_NM = prm.BukenGaiyo.KOZO_NM;
                NewBukenGaiyo.KENCHIKU_MENSEKI = prm.BukenGaiyo.KENCHIKU_MENSEKI;
                NewBukenGaiyo.NOBE_YUKA_MENSEKI = prm.BukenGaiyo.NOBE_YUKA_MENSEKI;
                NewBukenGaiyo.KAI_KOSEI_CHIKA = prm.BukenGaiyo.KAI_KOSEI_CHIKA;
                NewBukenGaiyo.KAI_KOSEI_IPAN = prm.BukenGaiyo.KAI_KOSEI_IPAN;
                NewBukenGaiyo.KAI_KOSEI_PENT = prm.BukenGaiyo.KAI_KOSEI_PENT;
                //開始基準取得
                List<UdtKaiKijun> NewKaikijun = BukenUtility.GetKaikijun(this, prm.DBConnection, prm.NewBukenKanri.BUKEN_NM, NewBukenGaiyo);
                //階高取得
                if (NewKaikijun == null)
                {
                    //ファイルの内容に誤りがあります
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }

                // Each floor from GetKaikijun takes its height and its two concrete strength codes
                // from the request entry with the same KAI_SEQ. For example, if the floors are 1,
                // 2 and 3 and prm.KaiKijun has entries only for 1 and 3, floor 2 keeps the values
                // GetKaikijun produced.
                foreach (UdtKaiKijun oneFloor in NewKaikijun)
                {
                    // If prm.KaiKijun holds several entries with the same KAI_SEQ, only the first
                    // one is used. A null prm.KaiKijun throws here and ends as NG.
                    UdtKaiKijun UpdKai = prm.KaiKijun.Where(x => x.KAI_SEQ == oneFloor.KAI_SEQ).FirstOrDefault();

                    // Floors in the request that have no matching KAI_SEQ among NewKaikijun are
                    // ignored, so this step never adds floors.
                    if (UpdKai != null)
                    {
                        oneFloor.KAIDAKA = UpdKai.KAIDAKA;
                        oneFloor.SUICHOKU_KAI_CON_KYODO_CD = UpdKai.SUICHOKU_KAI_CON_KYODO_CD;
                        oneFloor.SUIHEI_KAI_CON_KYODO_CD = UpdKai.SUIHEI_KAI_CON_KYODO_CD;
                    }
                }

                // The procedure name is taken from the name of the constant type, and the target
                // is the database of NewBukenKanri.BUKEN_NM. The using block disposes the executer
                // whether or not the call succeeds.
                using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenGaiyo).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                {
                    // The single overview record is wrapped in a one-element list so it can be
                    // sent as a one-row table-valued parameter.
                    executer.SetParam("UdtBukenGaiyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtBukenGaiyo> { NewBukenGaiyo }));
                    // The floor list is sent with the overlays applied in the loop above.
                    executer.SetParam("UdtKaiKijun", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(NewKaikijun));

                    executer.ExecProcedure();
                    // Only the exact NORMALL return value counts as success. Any other value
                    // clears the flag but does not throw.
                    if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                    {
                        returnResult = false;
                    }
                }

                // The member lists are written in this order: independent footings, continuous
                // footings, columns, beams, floors, walls, underground walls, stairs, parapets,
                // fittings, KuiHiroi, KuiList, sleeves, then steel members. Each step runs only if
                // every earlier one succeeded.
                if (returnResult)
                {
                    // Same pattern as the overview step: the list from the request becomes a
                    // table-valued parameter, the procedure runs, and its return value decides the
                    // flag.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteDokuritsuKisoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtDokuritsuKisoList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.DokuritsuKisoList));
                        // UdtListDispNum is always sent as an empty table here. The same empty
                        // table goes to every list procedure except the two pile steps.
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Continuous footings. This step runs only after the independent-footing write
                    // returned NORMALL.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteRenzokuKisoList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtRenzokuKisoList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.RenzokuKisoList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Columns are written from prm.HashiraList with the same empty display-number
                    // table.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteHashiraList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtHashiraList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HashiraList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }
                if (returnResult)
                {
                    // Beams are written from prm.HariList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteHariList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtHariList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.HariList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Floors are written from prm.YukaList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteYukaList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtYukaList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.YukaList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Walls are written from prm.KabeList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteKabeList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtKabeList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KabeList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Underground walls are written from prm.ChikakabeList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteChikakabeList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtChikakabeList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ChikakabeList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Stairs are written from prm.KaidanList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteKaidanList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtKaidanList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KaidanList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Parapets are written from prm.ParapetList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteParapetList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtParapetList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.ParapetList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Fittings are written from prm.TateguList.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteTateguList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtTateguList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.TateguList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // This procedure is given only the KuiHiroi table and no UdtListDispNum
                    // parameter.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiHiroi).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtKuiHiroi", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuiHiroi));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Like the step before, this passes a single table, prm.KuiList, and no
                    // display-number table.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteKuiList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtKuiList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.KuiList));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // Sleeves go back to the two-parameter form with the empty UdtListDispNum
                    // table.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteSleeveList).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        executer.SetParam("UdtSleeveList", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.SleeveList));
                        executer.SetParam("UdtListDispNum", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtListDispNum> { }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                if (returnResult)
                {
                    // This is the only step that reads extra data. Three lookups run after the
                    // executer is created and before it executes.
                    using (var executer = getDataBaseAccess(typeof(ProcedureConstant.WriteTekotsuBuzai).Name, prm.DBConnection.InstanceName, prm.DBConnection.UserName, prm.DBConnection.Password, prm.NewBukenKanri.BUKEN_NM))
                    {
                        // The steel type, material and unit-weight data are read for
                        // prm.SelectedBuken.BUKEN_NM, while the write goes to the database of
                        // NewBukenKanri.BUKEN_NM. Only the material-quality list comes from the
                        // request.
                        var SZaishu = ExecReadProcedureUtility.ExecReadTekotsuZaishu(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                        var SZairyo = ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                        var SJidotanjuList = ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);

                        executer.SetParam("UdtSZaishu", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(SZaishu));
                        executer.SetParam("UdtSZairyo", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(SZairyo));
                        executer.SetParam("UdtSZaishitsu", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(prm.SZaishitsuList));
                        // The unit-weight read returns one UdtSJidotanju object rather than a
                        // list, so it is wrapped in a one-element array to form a one-row table.
                        executer.SetParam("UdtSJidotanju", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(new UdtSJidotanju[] { SJidotanjuList }));

                        executer.ExecProcedure();
                        if (executer.ReturnValue != SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMALL)
                        {
                            returnResult = false;
                        }
                    }
                }

                // OK is set only when all fifteen procedure calls returned NORMALL. A failure at
                // any step gives NG, and the writes already made by earlier steps stay in place.
                if (returnResult)
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                }

            }
            catch (Exception e)
            {
                // The exception object is not used, so the caller gets only NG, with no detail.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }

            // This produces a response with no payload. The caller learns the result only from the
            // status set above.
            returnResponse();
        }
        #endregion

    }
}
