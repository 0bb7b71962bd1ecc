/*
 * Writes the edited property-overview data back to the database as a fixed chain of fifteen
 * stored-procedure calls. The client sends the "moto" copies of each data set in VmRcDocking. The
 * server first reads the current overview row and copies six of its fields onto the client's
 * overview, so those columns keep their stored values. The standard code it picks is then stamped
 * onto the Fook, TaniJuryo and TeiChakuHyo rows before they are sent. Any null input or
 * non-success return code sets NG, sends the response and stops at once, and OK is set only after
 * the last procedure succeeds.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using System.Data.SqlClient;
using System.Data;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.ViewModel;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER.Base;
using K_RC_SERVER.Utility;
using System.Security.Permissions;
using System.Collections;
using System.Xml.Serialization;
using K_RC_SERVER.Constant;

namespace K_RC_SERVER {
    public partial class W040_RcDocking : KRcServiceBase, IW040_RcDocking {
        /// <summary>
        /// 物件概要情報の更新
        /// </summary>
        /// <param name="prm">ViewModel情報</param>
        public void WriteBukenGaiyo(VmRcDocking prm) {
            //参照モードならスルー
            if (prm.DBConnection.IsReferenceModeServer) {
                // In reference mode nothing is written, but the caller still gets OK, so a
                // read-only session sees the save as successful.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                // returnResponse is called before every exit in this method, so each new
                // early-return branch added here must call it too.
                returnResponse();
                return;
            }
            // Any exception thrown from here down is caught at the bottom and turned into NG.
            // Control then falls through to the single returnResponse after the catch.
            try {
                //現在の物件概要情報を取得
                UdtBukenGaiyo newBukenGaiyo = ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.DBConnection, prm.SelectedBuken.BUKEN_NM);
                // The current overview row is needed for two things: the six fields copied below,
                // and the choice of the standard code used later. If it is missing, the method
                // stops before any write.
                if (newBukenGaiyo == null) {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                //各値をセット
                UdtBukenGaiyo exec = prm.motoBukengaiyo;
                // motoBukengaiyo is the client's copy of the overview row. Without it there is no
                // row to send, so the method stops before any write.
                if (exec == null) {
                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                    returnResponse();
                    return;
                }
                // The single overview row is put in a list because List2DataTable takes a
                // collection to build the table-valued parameter. The loop below therefore runs
                // exactly once.
                List<UdtBukenGaiyo> bukenGaiyoList = new List<UdtBukenGaiyo>();
                bukenGaiyoList.Add(exec);
                foreach (UdtBukenGaiyo bukenGaiyo in bukenGaiyoList) {
                    // These six fields overwrite whatever the client sent. For example, if the
                    // client changed KUNI_CD but the database still holds the old code, the old
                    // code is what gets written, while all other columns come from the client.
                    bukenGaiyo.KAI_KOSEI_CHIKA = newBukenGaiyo.KAI_KOSEI_CHIKA;
                    bukenGaiyo.KAI_KOSEI_IPAN = newBukenGaiyo.KAI_KOSEI_IPAN;
                    bukenGaiyo.KAI_KOSEI_PENT = newBukenGaiyo.KAI_KOSEI_PENT;
                    bukenGaiyo.KOKUSAI_TEKIN_FLG = newBukenGaiyo.KOKUSAI_TEKIN_FLG;
                    bukenGaiyo.KUNI_CD = newBukenGaiyo.KUNI_CD;
                    bukenGaiyo.CALC_KIJUN_CD = newBukenGaiyo.CALC_KIJUN_CD;
                }
                //物件概要の更新
                using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBukenGaiyo).Name
                , prm.DBConnection.InstanceName
                , prm.DBConnection.UserName
                , prm.DBConnection.Password
                , prm.SelectedBuken.BUKEN_NM
                , null))
                {
                    // SqlDbType.Structured passes the DataTable as a table-valued parameter whose
                    // rows mirror the list items.
                    dba.SetParam("UdtBukenGaiyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(bukenGaiyoList));
                    // UdtKaiKijun is always sent as a table built from an empty list, so this call
                    // supplies overview rows only.
                    dba.SetParam("UdtKaiKijun", SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtKaiKijun>()));
                    // Each DataBaseAccess is created from prm.DBConnection credentials plus
                    // BUKEN_NM. The stored-procedure name comes from the name of the nested type
                    // inside ProcedureConstant, so renaming that type changes which procedure is
                    // called.
                    dba.ExecProcedure();
                    // Success is judged only by the procedure's return value. Any value other than
                    // SUCCESS ends the method with NG. Procedures already executed above are not
                    // undone by this method.
                    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                }
                {
                    //摘要情報の更新
                    IEnumerable<UdtTekinZaishu> TekinZaishuList = prm.motoTekinZaishu;
                    // Each data set is null-checked just before its own write, not all together up
                    // front. A null set late in the chain therefore aborts after the earlier
                    // writes have already run.
                    if (TekinZaishuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinZaishu).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // The collection is converted to a table-valued parameter exactly as
                        // received from the client. No fields are changed for this data set.
                        dba.SetParam("UdtTekinZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(TekinZaishuList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //ロス率の更新
                    IEnumerable<UdtLossRt> LossRtList = prm.motoLossRt;
                    // Same pattern as the previous block: a null loss-rate collection aborts with
                    // NG, while an empty one is still sent as an empty table.
                    if (LossRtList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteLossRt).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Loss-rate rows are written as received, after the TekinZaishu write has
                        // succeeded.
                        dba.SetParam("UdtLossRt", SqlDbType.Structured, DataObjectUtility.List2DataTable(LossRtList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //FOOK情報の更新

                    string FookKijunCd;
                    //海外摘要フラグがTRUEなら国CD,FALSEならば業界標準
                    if (newBukenGaiyo.KOKUSAI_TEKIN_FLG==true)
                    {
                        // The choice uses the freshly read overview row, not the client's. When
                        // the overseas flag is true, the country code becomes the standard code.
                        // Any other value, including null if the property is nullable, falls
                        // through to CALC_KIJUN_CD.
                        FookKijunCd = newBukenGaiyo.KUNI_CD;
                    }
                    else
                    {
                        // For example, with KOKUSAI_TEKIN_FLG false, FookKijunCd takes
                        // CALC_KIJUN_CD and KUNI_CD is ignored for the Fook and TaniJuryo rows
                        // below.
                        FookKijunCd = newBukenGaiyo.CALC_KIJUN_CD;
                    }
                    //FOOK情報の基準CDを各基準CDに更新
                 IEnumerable<UdtFook> FookList = prm.motoFook;
                    // This check comes after the standard code is chosen but before any row is
                    // modified. A null Fook collection therefore stops the method with no rows
                    // touched.
                    if (FookList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    foreach (UdtFook Fook in FookList) {
                        // KIJUN_CD is overwritten on every Fook element before the table is built
                        // at the SetParam call. Whatever code the client sent in these rows is
                        // discarded.
                        Fook.KIJUN_CD = FookKijunCd;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteFook).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // The table is built from the same FookList that was just modified, so
                        // each row carries FookKijunCd.
                        dba.SetParam("UdtFook", SqlDbType.Structured, DataObjectUtility.List2DataTable(FookList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //単位重量情報の更新
                    IEnumerable<UdtTaniJuryo> TaniJuryoList = prm.motoTaniJuryo;
                    // Null unit-weight data aborts here. By this point the overview, TekinZaishu,
                    // LossRt and Fook writes have already run.
                    if (TaniJuryoList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    foreach (UdtTaniJuryo TaniJuryo in TaniJuryoList) {
                        // Unit-weight rows receive the same standard code as the Fook rows, so
                        // both tables are keyed to one standard after the save.
                        TaniJuryo.KIJUN_CD = FookKijunCd;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTanijuryo).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // The unit-weight table is sent with the rewritten KIJUN_CD values.
                        dba.SetParam("UdtTaniJuryo", SqlDbType.Structured, DataObjectUtility.List2DataTable(TaniJuryoList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //コン筋協働情報の更新
                    IEnumerable<UdtConKyodo> ConKyodoList = prm.motoConKyodo;
                    // ConKyodo rows get no field changes and are written as the client sent them.
                    if (ConKyodoList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteConKyodo).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Runs only after the TaniJuryo procedure returned SUCCESS, keeping the
                        // fixed write order.
                        dba.SetParam("UdtConKyodo", SqlDbType.Structured, DataObjectUtility.List2DataTable(ConKyodoList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //型枠種別情報の更新
                    IEnumerable<UdtKatawakuShubetsu> KatawakuShubetsuList = prm.motoKatawakuShubetsu;
                    // KatawakuShubetsu data is also written unchanged. A null collection ends the
                    // method with NG.
                    if (KatawakuShubetsuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKatawakuShubetsu).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Passed as a table-valued parameter named UdtKatawakuShubetsu. The
                        // parameter name must match the procedure's parameter.
                        dba.SetParam("UdtKatawakuShubetsu", SqlDbType.Structured, DataObjectUtility.List2DataTable(KatawakuShubetsuList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //線材在出情報の更新
                    IEnumerable<UdtWireZaishu> WireZaishuList = prm.motoWireZaishu;
                    // WireZaishu data is written unchanged. A null collection aborts with NG.
                    if (WireZaishuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteWireZaishu).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Each SetParam name in this method matches the element type name of the
                        // list it sends. The same naming holds for every block here.
                        dba.SetParam("UdtWireZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(WireZaishuList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }

                    //溶接在出情報の更新
                    IEnumerable<UdtYosetsuZaishu> YosetsuZaishuList = prm.motoYosetsuZaishu;
                    // YosetsuZaishu data is written unchanged and guarded the same way.
                    if (YosetsuZaishuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteYosetsuZaishu).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Reached only after all earlier procedures in the chain returned SUCCESS.
                        dba.SetParam("UdtYosetsuZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(YosetsuZaishuList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //区帯区分名称情報の更新
                    IEnumerable<UdtKutaiKbnNm> KutaiKbnNmList = prm.motoKutaiKbnNm;
                    // KutaiKbnNm rows are sent unchanged. A null collection aborts with NG.
                    if (KutaiKbnNmList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteKutaiKbnNm).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // The data set is written through its own DataBaseAccess, which is
                        // disposed when the using block ends, even on the early return.
                        dba.SetParam("UdtKutaiKbnNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(KutaiKbnNmList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //外皮塗装情報の更新
                    IEnumerable<UdtGaikoNm> GaikoNmList = prm.motoGaikoNm;
                    // GaikoNm rows are sent unchanged. A null collection aborts with NG.
                    if (GaikoNmList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteGaikoNm).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Written as received from the client.
                        dba.SetParam("UdtGaikoNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(GaikoNmList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //部位名称情報の更新
                    IEnumerable<UdtBuiNm> BuiNmList = prm.motoBuiNm;
                    // BuiNm rows are sent unchanged. A null collection aborts with NG.
                    if (BuiNmList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteBuiNm).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Written as received, after the GaikoNm write succeeded.
                        dba.SetParam("UdtBuiNm", SqlDbType.Structured, DataObjectUtility.List2DataTable(BuiNmList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //定着表情報の更新
                    IEnumerable<UdtTeiChakuHyo> TeiChakuHyoList = prm.motoTeiChakuHyo;
                    // Null TeiChakuHyo data aborts before any of its rows are modified.
                    if (TeiChakuHyoList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    foreach (UdtTeiChakuHyo TeiChakuHyo in TeiChakuHyoList) {
                        // Unlike Fook and TaniJuryo, these rows always get CALC_KIJUN_CD from the
                        // stored overview. The overseas flag is ignored here, so with the flag
                        // true they differ from the Fook code (CALC_KIJUN_CD versus KUNI_CD).
                        TeiChakuHyo.CALC_KIJUN_CD = newBukenGaiyo.CALC_KIJUN_CD;
                    }

                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTeiChakuHyo).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // The table is built from the rows just stamped with CALC_KIJUN_CD.
                        dba.SetParam("UdtTeiChakuHyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(TeiChakuHyoList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //摘要在出情報の更新
                    IEnumerable<UdtTekinKeiBetsuZaishu> TekinKeiBetsuZaishuList = prm.motoTekinKeiBetsuZaishu;
                    // TekinKeiBetsuZaishu data is written unchanged and guarded the same way.
                    if (TekinKeiBetsuZaishuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTekinKeiBetsuZaishu).Name
                        , prm.DBConnection.InstanceName
                        , prm.DBConnection.UserName
                        , prm.DBConnection.Password
                        , prm.SelectedBuken.BUKEN_NM
                        , null))
                    {
                        // Written as received, after the TeiChakuHyo write succeeded.
                        dba.SetParam("UdtTekinKeiBetsuZaishu", SqlDbType.Structured, DataObjectUtility.List2DataTable(TekinKeiBetsuZaishuList));
                        dba.ExecProcedure();
                        if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.SUCCESS) {
                            setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                            returnResponse();
                            return;
                        }
                    }
                    //通則情報の更新

                    var TsusokuList = prm.motoTsusoku;
                    // motoTsusoku holds a single object rather than a collection, which is why it
                    // is wrapped in a one-element list when the parameter is built.
                    if (TsusokuList == null) {
                        setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                        returnResponse();
                        return;
                    }


                    // This is the last procedure in the chain, and the only place that sets OK.
                    using (DataBaseAccess dba = getDataBaseAccess(typeof(ProcedureConstant.WriteTsuSoku).Name
                                , prm.DBConnection.InstanceName
                                , prm.DBConnection.UserName
                                , prm.DBConnection.Password
                                , prm.SelectedBuken.BUKEN_NM
                                , null))
                            {
                                // Creates a list containing just the single TsusokuList object, so
                                // the table-valued parameter always has exactly one row.
                                dba.SetParam("UdtTsusoku", SqlDbType.Structured, DataObjectUtility.List2DataTable(new List<UdtTsusoku>() { TsusokuList }));
                                dba.ExecProcedure();
                                // OK is set here and not returned at once, so control leaves the
                                // try block and reaches the shared returnResponse at the end.
                                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS) {
                                    // By this point all fifteen procedures have returned SUCCESS,
                                    // because any failure or null input before this returned
                                    // early.
                                    setStatus(ServiceStatusConstant.STATUS_OK_NG.OK);
                                } else {
                                    // Failure of the final write still returns early, with every
                                    // earlier write already executed.
                                    setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
                                    returnResponse();
                                    return;
                                }
                            }
                }
            } catch (Exception) {
                // The exception is discarded. The caller sees only NG, with no detail of which
                // step threw.
                setStatus(ServiceStatusConstant.STATUS_OK_NG.NG);
            }
            // Shared exit for both the full-success path and the exception path. Each early-return
            // branch calls returnResponse itself before returning, so exactly one response is sent
            // per call.
            returnResponse();
        }
    }
}
