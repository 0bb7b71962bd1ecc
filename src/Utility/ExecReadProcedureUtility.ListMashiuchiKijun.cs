/*
 * Runs a set of read-only stored procedures and maps their rows into user-defined types, as one
 * part of ExecReadProcedureUtility. Every method follows the same pattern. It asks the service
 * base for a DataBaseAccess built from the connection info, a database name and a procedure name
 * taken from a nested type under ProcedureConstant, optionally binds one parameter, runs
 * ExecProcedure<T>, then checks ReturnValue. A normal end hands back the mapped rows, or only the
 * first row for the three MashiuchiKijun readers; any other return value yields null. The access
 * object lives only inside a using block, and no state is shared between calls. The two readers
 * without a database-name parameter always read from the configured DB_MASTER database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_RC_SERVER.Utility
{
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// Runs the procedure named by ReadParapetToriInf against database dbNm, filtered by
        /// INPUT_KBN. It returns the mapped UdtParapetToriInfo rows, or null when the procedure
        /// does not report a normal end. Every reader below repeats this shape, so the notes on
        /// this method apply to them as well.
        /// </summary>
        public static IEnumerable<UdtParapetToriInfo> ExecReadParapetToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Starts as null so that every path that does not reach a normal end returns null.
            // Callers must treat null as failure, separate from a successful result.
            IEnumerable<UdtParapetToriInfo> ans = null;

            // The procedure name is the simple Name of the nested type, so renaming that type
            // changes which procedure is called. The last argument is a label equal to this
            // method's name. The using block disposes the access object once the result has been
            // assigned.
            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadParapetToriInf).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadParapetToriInf"))
            {
                // The filter is bound as a Char parameter called INPUT_KBN, and this name has to
                // match the procedure's parameter name.
                _dba.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);

                // Parameters have to be bound before this call, because this call is what runs the
                // procedure.
                IEnumerable<UdtParapetToriInfo> udt = _dba.ExecProcedure<UdtParapetToriInfo>();
                // ReturnValue is checked only after ExecProcedure has run. Any value other than
                // the normal-end constant throws away the rows and leads to a null result.
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            // On a normal end this is the sequence ExecProcedure produced; otherwise it is null.
            return ans;
        }

        /// <summary>
        /// Same flow as ExecReadParapetToriInf, but reads UdtSleeveToriInfo rows through
        /// ReadSleeveToriInf with the same Char INPUT_KBN filter.
        /// </summary>
        public static IEnumerable<UdtSleeveToriInfo> ExecReadSleeveToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtSleeveToriInfo> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadSleeveToriInf).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadSleeveToriInf"))
            {
                // Same parameter name and Char type as the other INPUT_KBN readers.
                _dba.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);

                IEnumerable<UdtSleeveToriInfo> udt = _dba.ExecProcedure<UdtSleeveToriInfo>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Reads UdtSleeveHiroi rows through ReadSleeveHiroi, filtered by INPUT_KBN in the same way
        /// as the two readers above. It returns null on a non-normal end.
        /// </summary>
        public static IEnumerable<UdtSleeveHiroi> ExecReadSleeveHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            IEnumerable<UdtSleeveHiroi> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadSleeveHiroi).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadSleeveHiroi"))
            {
                // INPUT_KBN is passed through unchanged as a Char parameter.
                _dba.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);

                IEnumerable<UdtSleeveHiroi> udt = _dba.ExecProcedure<UdtSleeveHiroi>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless reader. There is no SetParam call, so the procedure runs with no arguments
        /// and returns the UdtDokuritsuKisoList rows it yields, or null on a non-normal end.
        /// </summary>
        public static IEnumerable<UdtDokuritsuKisoList> ExecReadDokuritsuKisoList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtDokuritsuKisoList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadDokuritsuKisoList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadDokuritsuKisoList"))
            {

                // With nothing to bind, the procedure is run directly after the access object is
                // created.
                IEnumerable<UdtDokuritsuKisoList> udt = _dba.ExecProcedure<UdtDokuritsuKisoList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless reader for UdtRenzokuKisoList through ReadRenzokuKisoList; same flow as
        /// ExecReadDokuritsuKisoList.
        /// </summary>
        public static IEnumerable<UdtRenzokuKisoList> ExecReadRenzokuKisoList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtRenzokuKisoList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadRenzokuKisoList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadRenzokuKisoList"))
            {

                IEnumerable<UdtRenzokuKisoList> udt = _dba.ExecProcedure<UdtRenzokuKisoList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless reader for UdtParapetKeisanData through ReadParapetKeisanData. It returns
        /// the whole sequence or null.
        /// </summary>
        public static IEnumerable<UdtParapetKeisanData> ExecReadParapetKeisanData(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtParapetKeisanData> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadParapetKeisanData).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadParapetKeisanData"))
            {

                IEnumerable<UdtParapetKeisanData> udt = _dba.ExecProcedure<UdtParapetKeisanData>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless reader for UdtTateguList through ReadTateguList. It returns the whole
        /// sequence or null.
        /// </summary>
        public static IEnumerable<UdtTateguList> ExecReadTateguList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtTateguList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadTateguList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadTateguList"))
            {

                IEnumerable<UdtTateguList> udt = _dba.ExecProcedure<UdtTateguList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Returns a single UdtHashiraMashiuchiKijun rather than a sequence: the first row of the
        /// result on a normal end, and null otherwise.
        /// </summary>
        public static UdtHashiraMashiuchiKijun ExecReadHashiraMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            UdtHashiraMashiuchiKijun ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHashiraMashiuchiKijun).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHashiraMashiuchiKijun"))
            {

                IEnumerable<UdtHashiraMashiuchiKijun> udt = _dba.ExecProcedure<UdtHashiraMashiuchiKijun>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    // First() is evaluated here, inside the using block, so the row is read before
                    // the access object is disposed. Any later rows are ignored. If the procedure
                    // ends normally but yields no rows, First() throws InvalidOperationException
                    // instead of returning null.
                    ans = udt.First();
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Single-row reader like ExecReadHashiraMashiuchiKijun, returning a UdtYukaMashiuchiKijun
        /// read through ReadYukaMashiuchiKijun.
        /// </summary>
        public static UdtYukaMashiuchiKijun ExecReadYukaMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            UdtYukaMashiuchiKijun ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaMashiuchiKijun).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYukaMashiuchiKijun"))
            {

                IEnumerable<UdtYukaMashiuchiKijun> udt = _dba.ExecProcedure<UdtYukaMashiuchiKijun>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    // Same First() rule: only the first row is kept, and an empty result with a
                    // normal end throws instead of giving null.
                    ans = udt.First();
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Single-row reader like ExecReadHashiraMashiuchiKijun, returning a UdtKabeMashiuchiKijun
        /// read through ReadKabeMashiuchiKijun.
        /// </summary>
        public static UdtKabeMashiuchiKijun ExecReadKabeMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            UdtKabeMashiuchiKijun ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeMashiuchiKijun).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKabeMashiuchiKijun"))
            {

                IEnumerable<UdtKabeMashiuchiKijun> udt = _dba.ExecProcedure<UdtKabeMashiuchiKijun>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    // Same First() rule: only the first row is kept, and an empty result with a
                    // normal end throws.
                    ans = udt.First();
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless sequence reader for UdtKabeKeisanData through ReadKabeKeisanData.
        /// </summary>
        public static IEnumerable<UdtKabeKeisanData> ExecReadKabeKeisanData(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKabeKeisanData> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeKeisanData).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKabeKeisanData"))
            {

                IEnumerable<UdtKabeKeisanData> udt = _dba.ExecProcedure<UdtKabeKeisanData>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// The element type UdtKabeKeisanTateguKaikoData and the procedure constant
        /// ReadKabeKeisanKaikoData have different names, so renaming one does not lead to the
        /// other. The rows come back as a sequence, or null on a non-normal end.
        /// </summary>
        public static IEnumerable<UdtKabeKeisanTateguKaikoData> ExecReadKabeKeisanKaikoData(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKabeKeisanTateguKaikoData> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKabeKeisanKaikoData).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKabeKeisanKaikoData"))
            {

                IEnumerable<UdtKabeKeisanTateguKaikoData> udt = _dba.ExecProcedure<UdtKabeKeisanTateguKaikoData>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Sequence reader for UdtCalcKijunNm. Unlike the MashiuchiKijun readers, it returns every
        /// row instead of only the first.
        /// </summary>
        public static IEnumerable<UdtCalcKijunNm> ExecReadCalcKijunNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtCalcKijunNm> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadCalcKijunNm).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadCalcKijunNm"))
            {

                IEnumerable<UdtCalcKijunNm> udt = _dba.ExecProcedure<UdtCalcKijunNm>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless sequence reader for UdtHashiraList through ReadHashiraList.
        /// </summary>
        public static IEnumerable<UdtHashiraList> ExecReadHashiraList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHashiraList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadHashiraList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHashiraList"))
            {

                IEnumerable<UdtHashiraList> udt = _dba.ExecProcedure<UdtHashiraList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless sequence reader for UdtYukaList through ReadYukaList.
        /// </summary>
        public static IEnumerable<UdtYukaList> ExecReadYukaList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtYukaList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYukaList"))
            {

                IEnumerable<UdtYukaList> udt = _dba.ExecProcedure<UdtYukaList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Parameterless sequence reader for UdtYukaHanyoList through ReadYukaHanyoList.
        /// </summary>
        public static IEnumerable<UdtYukaHanyoList> ExecReadYukaHanyoList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtYukaHanyoList> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYukaHanyoList).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYukaHanyoList"))
            {

                IEnumerable<UdtYukaHanyoList> udt = _dba.ExecProcedure<UdtYukaHanyoList>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// DOKOJI_KEY is optional, and when the caller leaves it out its value is null.
        /// </summary>
        public static IEnumerable<UdtDokojiHiroi> ExecReadDokojiHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, int? DOKOJI_KEY = null)
        {
            IEnumerable<UdtDokojiHiroi> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadDokojiHiroi).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadDokojiHiroi"))
            {

                // Bound as an Int parameter. A null key is passed to SetParam unchanged, so how a
                // missing key reaches the procedure is decided inside SetParam.
                _dba.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, DOKOJI_KEY);

                IEnumerable<UdtDokojiHiroi> udt = _dba.ExecProcedure<UdtDokojiHiroi>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// 用途名を取得し、ユーザー定義型に詰める
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtYoutoNm> ExecReadYoutoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            // Stays null unless the procedure reports a normal end.
            IEnumerable<UdtYoutoNm> ans = null;

            // The database name comes from the DB_MASTER application setting, not from the caller,
            // so this lookup always reads that configured database. Only the instance name and
            // credentials are taken from dbCon.
            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadYoutoNm).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, K_RC_SERVER.Properties.Settings.Default.DB_MASTER, null, "ExecReadYoutoNm"))
            {

                IEnumerable<UdtYoutoNm> udt = _dba.ExecProcedure<UdtYoutoNm>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// 構造名を取得し、ユーザー定義型に詰める
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKozoNm> ExecReadKozoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            // Stays null unless the procedure reports a normal end.
            IEnumerable<UdtKozoNm> ans = null;

            // Like ExecReadYoutoNm, this targets the DB_MASTER database from settings and takes
            // only the instance and credentials from dbCon.
            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadKozoNm).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, K_RC_SERVER.Properties.Settings.Default.DB_MASTER, null, "ExecReadKozoNm"))
            {

                IEnumerable<UdtKozoNm> udt = _dba.ExecProcedure<UdtKozoNm>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }

        /// <summary>
        /// Sequence reader for UdtDokojiHiroiKamoku. Unlike ExecReadDokojiHiroi, the key here is a
        /// required int, so a value is always bound.
        /// </summary>
        public static IEnumerable<UdtDokojiHiroiKamoku> ExecReadDokojiHiroiKamoku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, int DOKOJI_KEY)
        {
            IEnumerable<UdtDokojiHiroiKamoku> ans = null;

            using (DataBaseAccess _dba = rcServiceBase.getDataBaseAccess(typeof(K_RC_SERVER_LIB.Constant.Procedure.ProcedureConstant.ReadDokojiHiroiKamoku).Name,
                dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadDokojiHiroiKamoku"))
            {

                // Same parameter name and Int type as in ExecReadDokojiHiroi.
                _dba.SetParam("DOKOJI_KEY", System.Data.SqlDbType.Int, DOKOJI_KEY);

                IEnumerable<UdtDokojiHiroiKamoku> udt = _dba.ExecProcedure<UdtDokojiHiroiKamoku>();
                if (_dba.ReturnValue == SqlServerConstant.RETURN_VALUE.__NORMAL_END)
                {
                    ans = udt;
                }
                else
                {
                    ans = null;
                }
            }

            return ans;
        }
    }
}
