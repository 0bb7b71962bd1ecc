/*
 * Wraps read-only stored procedures in static methods that return their result rows as typed
 * records. Each method asks the KRcServiceBase for a DataBaseAccess bound to one procedure name,
 * the server instance and login from the connection info, and a database name. It may set one
 * input parameter, runs the procedure, and then checks the procedure's return value. A return
 * value of 0 yields the rows, and any other value yields null, so callers must treat null as
 * failure rather than as an empty result. Each call opens and disposes its own DataBaseAccess and
 * the methods share no state, so they can be called in any order; a few return only the first row
 * or sort the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataTypeSS;
using K_RC_COMMON_LIB.Utility;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using System.Data.SqlTypes;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// Has only static members and no fields. The methods differ in the ProcedureConstant type
    /// whose name selects the procedure, the record type, the target database, the optional input
    /// parameter, and whether the rows come back as a sequence, as a single first row, or sorted.
    /// </summary>
    public class ExecReadProcedureUtilitySS
    {
        /// <summary>
        /// Runs the procedure named by ProcedureConstant.ReadJigyoKijun against the database dbNm,
        /// with no input parameter. It returns the rows when the procedure's return value is 0 and
        /// null for any other value.
        /// </summary>
        public static IEnumerable<UdtJigyoKijun> ExecReadJigyoKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        { 
            // Starts as null so that every path that does not reach the success branch returns
            // null.
            IEnumerable<UdtJigyoKijun> returnUdt = null;
            // The procedure name is the Name of the nested ProcedureConstant type, so renaming
            // that type changes which procedure is called. The instance, user name and password
            // come from dbCon, the database from dbNm, and the last argument is a string equal to
            // this method's name. The using block disposes the access object before the method
            // returns.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadJigyoKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadJigyoKijun"))
            {

                // Runs the procedure and maps its rows to UdtJigyoKijun. ReturnValue is read from
                // the same access object afterwards, so the check below is only meaningful after
                // this call.
                var ret = dataBaseAccess.ExecProcedure<UdtJigyoKijun>();
                // The integer 0 is cast to the RETURN_VALUE enum so it can be compared with
                // ReturnValue. Only that exact value counts as success, however many rows were
                // read.
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // The sequence is passed on as ExecProcedure produced it, with no filtering or
                    // ordering.
                    returnUdt = ret;
                }
                else
                {
                    // Any non-zero return value discards whatever ret holds.
                    returnUdt = null;
                }
            }
            // A successful run with no rows returns whatever ExecProcedure produced, not null.
            // Null here means only that the return value was not 0.
            return returnUdt;
        }

        /// <summary>
        ///     部位名称ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>部位名称</returns>
        public static IEnumerable<UdtBuiNm> ExecReadBuiNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtBuiNm> returnUdt = null;
            // The database comes from the caller's dbNm; contrast ExecReadDokojiTsuikaMeisai and
            // the other methods that build the master database name themselves.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBuiNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadBuiNm"))
            {

                // The rows are typed as UdtBuiNm; the procedure's columns have to match what that
                // record type expects.
                var ret = dataBaseAccess.ExecProcedure<UdtBuiNm>();
                // Success depends only on the procedure's return value, not on the row count.
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // Failure gives null rather than an empty sequence, so callers that enumerate
                    // the result must check for null first.
                    returnUdt = null;
                }
            }
            // Returned after the using block has disposed the access object.
            return returnUdt;
        }

        /// <summary>
        ///     土工事追加明細を取得する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>土工事追加明細</returns>
        public static IEnumerable<UdtDokojiTsuikaMeisai> ExecReadDokojiTsuikaMeisai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtDokojiTsuikaMeisai> returnUdt = null;
            // There is no database parameter here: the database is "R100_" followed by the
            // DB_MASTER application setting. If DB_MASTER were "X", the name passed would be
            // "R100_X". ExecReadTaniNm, ExecReadKuniKijunNm, ExecReadDokojiZairyoNm,
            // ExecReadDokojiKikakuNm, ExecReadYoutoNm and ExecReadKozoNm build the name the same
            // way, so changing that setting redirects all seven methods at once.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiTsuikaMeisai).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadDokojiTsuikaMeisai"))
            {

                // No input parameter is set before this call.
                var ret = dataBaseAccess.ExecProcedure<UdtDokojiTsuikaMeisai>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null means a non-zero return value from the procedure in the master database.
            return returnUdt;
        }

        /// <summary>
        ///     躯体区分名称ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>躯体区分名称</returns>
        public static IEnumerable<UdtKutaiKbnNm> ExecReadKutaiKbnNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKutaiKbnNm> returnUdt = null;
            // The database is taken from dbNm, and the procedure name comes from
            // ProcedureConstant.ReadKutaiKbnNm.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKutaiKbnNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKutaiKbnNm"))
            {

                // Rows are mapped to UdtKutaiKbnNm.
                var ret = dataBaseAccess.ExecProcedure<UdtKutaiKbnNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
                }
            // Returned outside the using block, after disposal.
            return returnUdt;
        }

        /// <summary>
        ///     外構名称ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>外構名称</returns>
        public static IEnumerable<UdtGaikoNm> ExecReadGaikoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtGaikoNm> returnUdt = null;
            // The procedure name comes from ProcedureConstant.ReadGaikoNm, and the database from
            // dbNm.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadGaikoNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadGaikoNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtGaikoNm>();
                // The same success rule as the other methods: only a return value of 0 keeps the
                // rows.
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null for failure, otherwise the UdtGaikoNm rows in the order the procedure returned
            // them.
            return returnUdt;
        }

        /// <summary>
        ///     コンクリート強度ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>コンクリート強度</returns>
        public static IEnumerable<UdtConKyodo> ExecReadConKyodo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtConKyodo> returnUdt = null;
            // The procedure name comes from ProcedureConstant.ReadConKyodo, and the database from
            // dbNm.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadConKyodo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadConKyodo"))
            {

                // Rows are mapped to UdtConKyodo, and there is no input parameter.
                var ret = dataBaseAccess.ExecProcedure<UdtConKyodo>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        /// Runs the procedure named by ProcedureConstant.ReadTekinZaishu against dbNm, with no
        /// input parameter. It returns the UdtTekinZaishu rows on a return value of 0 and null
        /// otherwise.
        /// </summary>
        public static IEnumerable<UdtTekinZaishu> ExecReadTekinZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        { 
            IEnumerable<UdtTekinZaishu> returnUdt = null;
            // The string passed last matches this method's name, like in every other method here.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekinZaishu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadTekinZaishu"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtTekinZaishu>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null only for a non-zero return value.
            return returnUdt;
        }

        /// <summary>
        ///     定着表ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>定着表</returns>
        public static IEnumerable<UdtTeiChakuHyo> ExecReadTeiChakuHyo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtTeiChakuHyo> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTeiChakuHyo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadTeiChakuHyo"))
            {
                // Sets CALC_KIJUN_CD as a SQL char input before the procedure runs, so the value
                // is part of this call. When the caller leaves the argument out, its default null
                // is forwarded to SetParam unchanged. The same code and type are used by
                // ExecReadKaidanKijun, ExecReadHariKijun, ExecReadKisoKijun, ExecReadHashiraKijun,
                // ExecReadYukaKijun, ExecReadVoidKijun, ExecReadKabeKijun and ExecReadZatsuKijun.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                // Runs after the parameter is set.
                var ret = dataBaseAccess.ExecProcedure<UdtTeiChakuHyo>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
                }
            // Null for a non-zero return value; otherwise the rows returned for the given
            // CALC_KIJUN_CD.
            return returnUdt;
        }

        /// <summary>
        ///     鉄筋径別材種ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>鉄筋径別材種</returns>
        public static IEnumerable<UdtTekinKeiBetsuZaishu> ExecReadTekinKeiBetsuZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool? KOKUSAI_FLG)
        {
            IEnumerable<UdtTekinKeiBetsuZaishu> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTekinKeiBetsuZaishu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadTekinKeiBetsuZaishu"))
            {
                // Sets KOKUSAI_FLG as a SQL bit input before the procedure runs. The argument is a
                // nullable bool, so true, false and null are each forwarded to SetParam as given;
                // the caller has to pass it because it has no default. ExecReadLossRt sets the
                // same flag the same way.
                dataBaseAccess.SetParam("KOKUSAI_FLG", SqlDbType.Bit, KOKUSAI_FLG);

                var ret = dataBaseAccess.ExecProcedure<UdtTekinKeiBetsuZaishu>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null, whatever flag was passed.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     階段算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>階段算出基準</returns>
        public static IEnumerable<UdtKaidanKijun> ExecReadKaidanKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtKaidanKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKaidanKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKaidanKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtKaidanKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     はり算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>はり算出基準</returns>
        public static IEnumerable<UdtHariKijun> ExecReadHariKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtHariKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHariKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtHariKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null for failure; otherwise the UdtHariKijun rows.
            return returnUdt;
        }

        /// <summary>
        ///     はり増打ち基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>はり増打ち基準</returns>
        public static IEnumerable<UdtHariMashiuchiKijun> ExecReadHariMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtHariMashiuchiKijun> returnUdt = null;
            // Sets no parameter; the procedure comes from
            // ProcedureConstant.ReadHariMashiuchiKijun, and the database from dbNm.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariMashiuchiKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHariMashiuchiKijun"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtHariMashiuchiKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     計算条件ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>計算条件</returns>
        public static UdtKeisanJoken ExecReadKeisanJoken(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds a single record, not a sequence, because this method returns only one
            // UdtKeisanJoken. ExecReadHashiraMashiuchiKijun, ExecReadYukaMashiuchiKijun and
            // ExecReadKabeMashiuchiKijun do the same.
            UdtKeisanJoken returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanJoken).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKeisanJoken"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtKeisanJoken>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // First keeps only the first row and ignores any others. If the procedure
                    // returns 0 but no rows, First throws InvalidOperationException instead of
                    // returning null, so a missing row is an exception while a non-zero return
                    // value is null.
                    returnUdt = ret.First();
                }
                else
                {
                    // The non-zero case returns null without evaluating the rows.
                    returnUdt = null;
                }
            }
            // Either the first row or null.
            return returnUdt;
        }

        /// <summary>
        ///     計算書鉄筋名称ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>計算書鉄筋名称</returns>
        public static IEnumerable<UdtKeisanShoTekinNm> ExecReadKeisanShoTekinNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKeisanShoTekinNm> returnUdt = null;
            // The procedure name comes from ProcedureConstant.ReadKeisanshoTekinNm, spelled with a
            // lowercase "sho", while the string passed last uses the method's own spelling. The
            // two strings are independent of each other.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanshoTekinNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKeisanShoTekinNm"))
            {

                // Rows are mapped to UdtKeisanShoTekinNm.
                var ret = dataBaseAccess.ExecProcedure<UdtKeisanShoTekinNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     フックストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>フック</returns>
        public static IEnumerable<UdtFook> ExecReadFook(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            IEnumerable<UdtFook> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadFook).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadFook"))
            {
                // The parameter here is named KIJUN_CD, not CALC_KIJUN_CD; the name passed to
                // SetParam has to match the procedure's parameter. It is sent as char, with null
                // forwarded when the argument is omitted.
                dataBaseAccess.SetParam("KIJUN_CD", SqlDbType.Char, KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtFook>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     ロス率ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>ロス率</returns>
        public static IEnumerable<UdtLossRt> ExecReadLossRt(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, bool? KOKUSAI_FLG)
        {
            IEnumerable<UdtLossRt> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadLossRt).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadLossRt"))
            {
                // Sets the nullable KOKUSAI_FLG as a SQL bit before execution, the same way as
                // ExecReadTekinKeiBetsuZaishu.
                dataBaseAccess.SetParam("KOKUSAI_FLG", SqlDbType.Bit, KOKUSAI_FLG);

                var ret = dataBaseAccess.ExecProcedure<UdtLossRt>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     基礎算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>基礎算出基準</returns>
        public static IEnumerable<UdtKisoKijun> ExecReadKisoKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtKisoKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKisoKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKisoKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtKisoKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     柱算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>柱算出基準</returns>
        public static IEnumerable<UdtHashiraKijun> ExecReadHashiraKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtHashiraKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHashiraKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtHashiraKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        /// Runs the procedure named by ProcedureConstant.ReadBuiKeiTgtConf against dbNm, passing
        /// the optional KIJUN_CD. It returns the UdtBuiKeiTgtConf rows on a return value of 0 and
        /// null otherwise.
        /// </summary>
        public static IEnumerable<UdtBuiKeiTgtConf> ExecReadBuiKeiTgtConf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            IEnumerable<UdtBuiKeiTgtConf> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBuiKeiTgtConf).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadBuiKeiTgtConf"))
            {
                // Uses the KIJUN_CD name, like ExecReadFook and ExecReadTaniJuryo, and is set
                // before ExecProcedure.
                dataBaseAccess.SetParam("KIJUN_CD", SqlDbType.Char, KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtBuiKeiTgtConf>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    // A non-zero return value yields null.
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     床算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>床算出基準</returns>
        public static IEnumerable<UdtYukaKijun> ExecReadYukaKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtYukaKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYukaKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtYukaKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     ボイド算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>ボイド算出基準</returns>
        public static IEnumerable<UdtVoidKijun> ExecReadVoidKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtVoidKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadVoidKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadVoidKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtVoidKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     壁算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>壁算出基準</returns>
        public static IEnumerable<UdtKabeKijun> ExecReadKabeKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtKabeKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKabeKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtKabeKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     雑算出基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>雑算出基準</returns>
        public static IEnumerable<UdtZatsuKijun> ExecReadZatsuKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string CALC_KIJUN_CD = null)
        {
            IEnumerable<UdtZatsuKijun> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadZatsuKijun"))
            {
                // Sets the CALC_KIJUN_CD char input before execution, with a default of null when
                // omitted.
                dataBaseAccess.SetParam("CALC_KIJUN_CD", SqlDbType.Char, CALC_KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtZatsuKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null for failure; otherwise the UdtZatsuKijun rows for the given code.
            return returnUdt;
        }

        /// <summary>
        ///     計算書雑鉄筋名称ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>計算書雑鉄筋名称</returns>
        public static IEnumerable<UdtKeisanShoZatsuTekinNm> ExecReadKeisanShoZatsuTekinNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKeisanShoZatsuTekinNm> returnUdt = null;
            // As in ExecReadKeisanShoTekinNm, the constant type is spelled
            // ReadKeisanshoZatsuTekinNm while the string passed last follows the method name.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanshoZatsuTekinNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKeisanShoZatsuTekinNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtKeisanShoZatsuTekinNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        /// Runs the procedure named by ProcedureConstant.ReadTaniNm with no parameter. It always
        /// targets the database built from "R100_" and DB_MASTER, because the caller cannot pass a
        /// database name.
        /// </summary>
        public static IEnumerable<UdtTaniNm> ExecReadTaniNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtTaniNm> returnUdt = null;
            // The database name is "R100_" followed by the DB_MASTER setting.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTaniNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadTaniNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtTaniNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     国・基準名称を実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>国・基準マスタ</returns>
        public static IEnumerable<UdtKuniKijunNm> ExecReadKuniKijunNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtKuniKijunNm> returnUdt = null;
            // Reads from the database built from "R100_" and DB_MASTER, not from a caller-chosen
            // database.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKuniKijunNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadKuniKijunNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtKuniKijunNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     土工事材料設計ナンバー名称を実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>土工事材料設計ナンバー</returns>
        public static IEnumerable<UdtDokojiZairyoNm> ExecReadDokojiZairyoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtDokojiZairyoNm> returnUdt = null;
            // Reads from the database built from "R100_" and DB_MASTER.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiZairyoNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadDokojiZairyoNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtDokojiZairyoNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     土工事規格名称を実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>土工事規格</returns>
        public static IEnumerable<UdtDokojiKikakuNm> ExecReadDokojiKikakuNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtDokojiKikakuNm> returnUdt = null;
            // Reads from the database built from "R100_" and DB_MASTER.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiKikakuNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadDokojiKikakuNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtDokojiKikakuNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        /// Runs the procedure named by ProcedureConstant.ReadKatawakuShubetsu against dbNm with no
        /// parameter. It returns the UdtKatawakuShubetsu rows on a return value of 0 and null
        /// otherwise.
        /// </summary>
        public static IEnumerable<UdtKatawakuShubetsu> ExecReadKatawakuShubetsu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKatawakuShubetsu> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKatawakuShubetsu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKatawakuShubetsu"))
            {
                var ret = dataBaseAccess.ExecProcedure<UdtKatawakuShubetsu>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null only for a non-zero return value.
            return returnUdt;
        }

        /// <summary>
        ///     28.4.25 ワイヤ材種取得ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>ワイヤ材種テーブルUDT</returns>
        public static IEnumerable<UdtWireZaishu> ExecReadWireZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtWireZaishu> returnUdt = null;
            // Reads from dbNm with no parameter; the procedure comes from
            // ProcedureConstant.ReadWireZaishu.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadWireZaishu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadWireZaishu"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtWireZaishu>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     溶接材種取得ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>溶接材種テーブルUDT</returns>
        public static IEnumerable<UdtYosetsuZaishu> ExecReadYosetsuZaishu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtYosetsuZaishu> returnUdt = null;
            // Reads from dbNm with no parameter; the procedure comes from
            // ProcedureConstant.ReadYosetsuZaishu.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYosetsuZaishu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYosetsuZaishu"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtYosetsuZaishu>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     柱増打ち基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>柱増打ち基準</returns>
        public static UdtHashiraMashiuchiKijun ExecReadHashiraMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds a single record, because this method returns only the first row.
            UdtHashiraMashiuchiKijun returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHashiraMashiuchiKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadHashiraMashiuchiKijun"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtHashiraMashiuchiKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // First throws InvalidOperationException if the procedure succeeds without
                    // rows, and any rows after the first are dropped.
                    returnUdt = ret.First();
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     床増打ち基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>床増打ち基準</returns>
        public static UdtYukaMashiuchiKijun ExecReadYukaMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            UdtYukaMashiuchiKijun returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaMashiuchiKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadYukaMashiuchiKijun"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtYukaMashiuchiKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // Keeps only the first row; an empty result from a successful run makes First
                    // throw rather than return null.
                    returnUdt = ret.First();
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     壁増打ち基準ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>壁増打ち基準</returns>
        public static UdtKabeMashiuchiKijun ExecReadKabeMashiuchiKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            UdtKabeMashiuchiKijun returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeMashiuchiKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadKabeMashiuchiKijun"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtKabeMashiuchiKijun>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // Keeps only the first row; an empty result from a successful run makes First
                    // throw rather than return null.
                    returnUdt = ret.First();
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Either the first UdtKabeMashiuchiKijun row or null.
            return returnUdt;
        }

        /// <summary>
        ///     計算基準名称取得ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>計算基準名称テーブルUDT</returns>
        public static IEnumerable<UdtCalcKijunNm> ExecReadCalcKijunNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtCalcKijunNm> returnUdt = null;
            // Reads from dbNm with no parameter; the procedure comes from
            // ProcedureConstant.ReadCalcKijunNm.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadCalcKijunNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadCalcKijunNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtCalcKijunNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     用途名称取得ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>用途名称テーブルUDT</returns>
        public static IEnumerable<UdtYoutoNm> ExecReadYoutoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtYoutoNm> returnUdt = null;
            // Reads from the database built from "R100_" and DB_MASTER, regardless of the caller.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYoutoNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadYoutoNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtYoutoNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            return returnUdt;
        }

        /// <summary>
        ///     構造名称取得ストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>構造名称テーブルUDT</returns>
        public static IEnumerable<UdtKozoNm> ExecReadKozoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtKozoNm> returnUdt = null;
            // Reads from the database built from "R100_" and DB_MASTER, regardless of the caller.
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKozoNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, "R100_" + Properties.Settings.Default.DB_MASTER, null, "ExecReadKozoNm"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtKozoNm>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null.
            return returnUdt;
        }

        /// <summary>
        ///     科目コードマスタを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>科目コードマスタ</returns>
        public static IEnumerable<UdtDokojiKamoku> ExecReadDokojiKamoku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds the sorted sequence built below, or null.
            IEnumerable<UdtDokojiKamoku> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiKamoku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadDokojiKamoku"))
            {

                var ret = dataBaseAccess.ExecProcedure<UdtDokojiKamoku>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    // Sorts by KAMOKU_CD after trimming it and left-padding it with spaces to four
                    // characters, so that shorter codes sort before longer ones. For example, "5"
                    // becomes "   5" and "12 " becomes "  12", and since a space sorts before a
                    // digit, 5 comes ahead of 12. Codes longer than four characters are not
                    // padded, and OrderBy keeps the procedure's order for equal keys. OrderBy is
                    // deferred, so the keys are computed when the caller enumerates the result.
                    returnUdt = ret.OrderBy(x => x.KAMOKU_CD.Trim().PadLeft(4));
                }
                else
                {
                    returnUdt = null;
                }
            }
            // Null for failure; otherwise the rows ordered by the padded code.
            return returnUdt;
        }

        /// <summary>
        ///     単位重量テーブルストアドを実行する
        /// </summary>
        /// <param name="dbCon">DB接続情報</param>
        /// <returns>単位重量</returns>
        public static IEnumerable<UdtTaniJuryo> ExecReadTaniJuryo(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string KIJUN_CD = null)
        {
            IEnumerable<UdtTaniJuryo> returnUdt = null;
            using (DataBaseAccess dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadTaniJuryo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null, "ExecReadTaniJuryo"))
            {
                // Uses the KIJUN_CD name, sent as char with null when omitted, and is set before
                // the procedure runs.
                dataBaseAccess.SetParam("KIJUN_CD", SqlDbType.Char, KIJUN_CD);

                var ret = dataBaseAccess.ExecProcedure<UdtTaniJuryo>();
                if (dataBaseAccess.ReturnValue == (SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)0)
                {
                    returnUdt = ret;
                }
                else
                {
                    returnUdt = null;
                }
            }
            // A non-zero return value yields null; otherwise the UdtTaniJuryo rows for the given
            // code.
            return returnUdt;
        }
    }
}
