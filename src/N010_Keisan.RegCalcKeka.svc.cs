/*
 * Saves the results held by a calculation object to the database by running one stored procedure
 * per kind of result, with the writes running in parallel. regCalcKeka starts a thread-pool task
 * for each result kind. Each task asks cal for its list and skips that kind when the list is null;
 * otherwise it opens its own database access object with the connection details and BUKEN_NM taken
 * from prm, passes the list as a structured table parameter and executes the procedure. The method
 * returns only after Task.WaitAll has seen every task finish, so callers can rely on every write
 * having been attempted.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.WebService;
using K_RC_SERVER.Base;
using K_RC_SERVER.Calc;
using K_RC_SERVER_LIB.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using System.Threading.Tasks;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;

namespace K_RC_SERVER
{
    /// <summary>
    /// 計算クラス
    /// </summary>
    public partial class N010_Keisan : KRcServiceBase, IN010_Keisan
    {
        #region public harf FormをWSへ登録
        /// <summary>
        /// 構造計算書
        /// </summary>
        /// <param name="prm"></param>
        /// <param name="cal"></param>
        private void regCalcKeka(WsStringData prm, N000_KeisanKyotsu cal)
        {
            // Holds every write task so the end of the method can wait on all of them. Seventeen
            // tasks are added in total, one per result kind, and the last two each write a pair of
            // lists.
            var tasks = new List<Task>();

            // Task.Factory.StartNew with no scheduler argument queues the work on the thread pool.
            // This write and the ones below may therefore run at the same time and finish in any
            // order, so no block should depend on another block's write having happened first.
            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    // The getter is called inside the task, on a pool thread, so all seventeen
                    // tasks read from the same cal object concurrently.
                    var datakeisan = cal.GetKeisanKeka();
                    // A null list means this result kind is not written at all. An empty but
                    // non-null list still passes this check, so the procedure is still called with
                    // whatever table List2DataTable builds from it.
                    if (datakeisan != null)
                    {
                        // Each task opens its own access object rather than sharing one, so no
                        // single connection object is used from two threads. The procedure name is
                        // the simple name of the nested type: for example,
                        // typeof(ProcedureConstant.WriteKeisan).Name gives WriteKeisan. The using
                        // block disposes the object even when the procedure throws.
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            // The list is converted to a DataTable and bound as a table-valued
                            // parameter (SqlDbType.Structured) named UdtKeisan. The parameter name
                            // has to match the one the procedure declares.
                            dba.SetParam(
                                "UdtKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datakeisan));
                            // The procedure runs only after its parameter has been set. An
                            // exception here ends this task only; it surfaces later through
                            // Task.WaitAll.
                            dba.ExecProcedure();
                        }
                    }
                }));


            // Every block below has the same shape: call one getter on cal, skip on null, open a
            // fresh access object named by a ProcedureConstant type, bind the structured
            // parameter, then execute.
            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    // Here the procedure is WriteSCalc and the parameter is UdtSCalc, while the
                    // getter is GetTekotsuKeisanKeka. Each parameter name must stay paired with
                    // its procedure, not be inferred from the getter name.
                    var datatekisyoku = cal.GetTekotsuKeisanKeka();
                    if (datatekisyoku != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteSCalc).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtSCalc", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datatekisyoku));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    // The Gaiko results go to their own procedure and parameter, so they are
                    // written or skipped independently of the GetKeisanKeka results above.
                    var datagaikokeisan = cal.GetGaikoKeisanKeka();
                    if (datagaikokeisan != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteGaikoKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtGaikoKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datagaikokeisan));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datakoguchi = cal.GetKoguchiKeka();
                    if (datakoguchi != null)
                    {
                        // The procedure and parameter here are named KoguchiKatawaku, while the
                        // getter is GetKoguchiKeka. The pairing is fixed only by these lines.
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteKoguchiKatawaku).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtKoguchiKatawaku", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datakoguchi));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datakosho = cal.GetKoshoKeka();
                    if (datakosho != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteKosho).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtKosho", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datakosho));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datatomekatawaku = cal.GetTomeKatawakuKeka();
                    if (datatomekatawaku != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteTomeKatawaku).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtTomeKatawaku", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datatomekatawaku));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datarelayjoint = cal.GetRelayjointKeka();
                    if (datarelayjoint != null)
                    {
                        // WriteRelayJoint and UdtRelayJoint have a capital J, while the getter is
                        // GetRelayjointKeka. The database-side names are the ones that must match
                        // exactly.
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteRelayJoint).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtRelayJoint", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datarelayjoint));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datakabeslit = cal.GetKabeslitKeka();
                    if (datakabeslit != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteKabeSlit).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtKabeSlit", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datakabeslit));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datagaikokabeslit = cal.GetGaikoKabeslitKeka();
                    if (datagaikokabeslit != null)
                    {
                        // Like the other Gaiko blocks, this write is separate from the
                        // GetKabeslitKeka write above. Either one can be saved while the other is
                        // skipped because its list is null.
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteGaikoKabeSlit).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtGaikoKabeSlit", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datagaikokabeslit));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datagrout = cal.GetGroutKeka();
                    if (datagrout != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteGrout).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtGrout", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datagrout));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datapchashiraTeichakuMeisai = cal.GetPcHashiraTeichakuMeisaiKeka();
                    if (datapchashiraTeichakuMeisai != null)
                    {
                        // To add a new result kind, copy a whole block and add its task to tasks
                        // before the WaitAll call. A task started without being added would not be
                        // waited on, and the method could return before its write finished.
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WritePcHashiraTeichakuMeisai).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtPcHashiraTeichakuMeisai", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datapchashiraTeichakuMeisai));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    // GetTeichakuPlateKeisanKeka and GetGaikoTeichakuPlateKeisanKeka below use
                    // separate procedures and parameters. One can be written while the other is
                    // skipped as null.
                    var datateichakuplate = cal.GetTeichakuPlateKeisanKeka();
                    if (datateichakuplate != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteTeichakuPlateKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtTeichakuPlateKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datateichakuplate));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datagaikoteichaku = cal.GetGaikoTeichakuPlateKeisanKeka();
                    if (datagaikoteichaku != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteGaikoTeichakuPlateKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtGaikoTeichakuPlateKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datagaikoteichaku));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datatekinkadai = cal.GetTekinKadaiKeisanKeka();
                    if (datatekinkadai != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteTekinKadaiKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtTekinKadaiKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datatekinkadai));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datakanzashikeisan = cal.GetKanzashiKeisanKeka();
                    if (datakanzashikeisan != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteKanzashiKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtKanzashiKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datakanzashikeisan));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    // This kind needs two lists, and a single procedure call writes both.
                    var datazatsukeisan = cal.GetZatsuShiryoKeisan();
                    var datazatsutekin = cal.GetZatsuShiryoTekinMeisai();
                    // Both lists must be non-null. If either getter returns null, neither list is
                    // written, so the two tables are never saved apart from each other.
                    if (datazatsukeisan != null && datazatsutekin != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteZatsuShiryoKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtZatsuShiryoKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datazatsukeisan));
                            // A second structured parameter is bound to the same procedure, so
                            // both tables reach the database in one ExecProcedure call.
                            dba.SetParam(
                                "UdtZatsuShiryoTekinMeisai", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datazatsutekin));
                            dba.ExecProcedure();
                        }
                    }
                }));


            tasks.Add(
                Task.Factory.StartNew(() =>
                {
                    var datayuka = cal.GetYukaShiryoKeisan();
                    var datayukatekin = cal.GetYukaShiryoTekinMeisai();
                    // Follows the same two-list rule as the block above: a null from either
                    // GetYukaShiryoKeisan or GetYukaShiryoTekinMeisai skips the whole write.
                    if (datayuka != null && datayukatekin != null)
                    {
                        using (var dba = this.getDataBaseAccess(
                            typeof(ProcedureConstant.WriteYukaShiryoKeisan).Name,
                            prm.DBConnection.InstanceName,
                            prm.DBConnection.UserName,
                            prm.DBConnection.Password,
                            prm.SelectedBuken.BUKEN_NM))
                        {
                            dba.SetParam(
                                "UdtYukaShiryoKeisan", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datayuka));
                            dba.SetParam(
                                "UdtYukaShiryoTekinMeisai", SqlDbType.Structured,
                                DataObjectUtility.List2DataTable(datayukatekin));
                            dba.ExecProcedure();
                        }
                    }
                }));

            // Blocks the calling thread until every task has finished, whether it succeeded or
            // faulted. If any task threw, WaitAll then throws an AggregateException holding each
            // faulted task's exception. As a result, one failed write neither stops the other
            // writes nor goes unnoticed by the caller.
            Task.WaitAll(tasks.ToArray());
        }
        #endregion
    }
}
