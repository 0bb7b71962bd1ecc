/*
 * Runs a series of stored-procedure reads, one static method per procedure, all built on the same
 * pattern. Each method gets a DataBaseAccess from the service base, passing the simple name of a
 * nested ProcedureConstant type, the instance, user and password from dbCon, and the database name
 * dbNm. It optionally binds INPUT_KBN as a Char parameter, executes the procedure into rows of the
 * matching Udt type, and returns that result only when ReturnValue equals RETURN_VALUE.NORMAL,
 * otherwise null. None of the methods reads or writes a field, and each opens and disposes its own
 * DataBaseAccess, so nothing here makes one call depend on another. The first fourteen methods
 * take INPUT_KBN and the last five take none; ExecReadKeisanJoken alone returns a single row
 * instead of a sequence.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using K_RC_SERVER;
using K_RC_SERVER.Base;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.DataObject.DObject;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// ExecReadProcedure用のユーティリティクラス
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// HariHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtHariHiroi> ExecReadHariHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Starts as null, so a return value other than NORMAL reaches the caller as null
            // rather than as a sequence.
            IEnumerable<UdtHariHiroi> result = null;

            // typeof(ProcedureConstant.ReadHariHiroi).Name yields only the simple nested type
            // name, ReadHariHiroi, without the ProcedureConstant prefix or namespace, so renaming
            // that nested type changes the string given to getDataBaseAccess. dbNm is passed apart
            // from dbCon, so one connection info can be used against several database names. The
            // using block disposes db on every exit, including when SetParam or ExecProcedure
            // throws; nothing here catches exceptions, so they reach the caller.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariHiroi).Name, dbCon.InstanceName,
                                                                                                                 dbCon.UserName,
                                                                                                                 dbCon.Password,
                                                                                                                 dbNm))
            {
                // Binds INPUT_KBN under the literal parameter name INPUT_KBN as SqlDbType.Char,
                // the fixed-length non-Unicode character type. The binding comes before
                // ExecProcedure, and every method that takes INPUT_KBN keeps that order.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // The generic argument picks UdtHariHiroi as the row type. ReturnValue is read
                // only after this call returns.
                IEnumerable<UdtHariHiroi> udtResult = db.ExecProcedure<UdtHariHiroi>();
                // Only an exact match with RETURN_VALUE.NORMAL passes the rows on. Every other
                // value maps to the same null, so the caller learns only that the value was not
                // NORMAL, not which value it was.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The sequence from ExecProcedure is passed on as is, with no filtering here.
                    // A sequence with no items still counts as a NORMAL outcome and is returned
                    // non-null, so an empty result and a failed return stay distinguishable.
                    result = udtResult;
                }
                else
                {
                    // Leaves the result null on any non-NORMAL return value.
                    result = null;
                }
            }

            // Callers must test for null before enumerating, because null is this method's only
            // sign of a non-NORMAL return value.
            return result;
        }

        /// <summary>
        /// HariSleeveのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtHariSleeve> ExecReadHariSleeve(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null is the result unless the NORMAL check below passes.
            IEnumerable<UdtHariSleeve> result = null;

            // Follows the same steps as ExecReadHariHiroi, but with the simple name ReadHariSleeve
            // taken from ProcedureConstant.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadHariSleeve).Name, dbCon.InstanceName,
                                                                                                                 dbCon.UserName,
                                                                                                                 dbCon.Password,
                                                                                                                 dbNm))
            {
                // Binds the same INPUT_KBN value as Char. The parameter name is a string literal,
                // so the compiler does not check it against anything.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows are read as UdtHariSleeve.
                IEnumerable<UdtHariSleeve> udtResult = db.ExecProcedure<UdtHariSleeve>();
                // Any return value other than NORMAL leaves the result null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns either the unchanged sequence or null.
            return result;
        }

        /// <summary>
        /// YukaToriInfのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtYukaToriInfo> ExecReadYukaToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Stays null unless the procedure reports NORMAL.
            IEnumerable<UdtYukaToriInfo> result = null;

            // The procedure name comes from ProcedureConstant.ReadYukaToriInf, while the row type
            // is UdtYukaToriInfo. The constant ends in Inf and the row type in Info, and both
            // names are used as they stand.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaToriInf).Name, dbCon.InstanceName,
                                                                                                                       dbCon.UserName,
                                                                                                                       dbCon.Password,
                                                                                                                       dbNm))
            {
                // INPUT_KBN is bound as Char before execution, as in the methods above.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                IEnumerable<UdtYukaToriInfo> udtResult = db.ExecProcedure<UdtYukaToriInfo>();
                // The sequence is kept only on NORMAL.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // The caller gets null for any non-NORMAL return value.
            return result;
        }

        /// <summary>
        /// YukaHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtYukaHiroi> ExecReadYukaHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Defaults to null for the non-NORMAL path.
            IEnumerable<UdtYukaHiroi> result = null;

            // The name passed is ReadYukaHiroi, the simple name of the nested constant type.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaHiroi).Name, dbCon.InstanceName,
                                                                                                                       dbCon.UserName,
                                                                                                                       dbCon.Password,
                                                                                                                       dbNm))
            {
                // Binds INPUT_KBN as Char before ExecProcedure.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows map to UdtYukaHiroi.
                IEnumerable<UdtYukaHiroi> udtResult = db.ExecProcedure<UdtYukaHiroi>();
                // Only RETURN_VALUE.NORMAL lets the rows through.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// KabeToriInfのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKabeToriInfo> ExecReadKabeToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null unless the return value check passes.
            IEnumerable<UdtKabeToriInfo> result = null;

            // Uses the simple name ReadKabeToriInf, together with the UdtKabeToriInfo row type
            // below.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeToriInf).Name, dbCon.InstanceName,
                                                                                                                       dbCon.UserName,
                                                                                                                       dbCon.Password,
                                                                                                                       dbNm))
            {
                // The same INPUT_KBN binding as the other INPUT_KBN methods.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                IEnumerable<UdtKabeToriInfo> udtResult = db.ExecProcedure<UdtKabeToriInfo>();
                // Only NORMAL keeps the sequence. Every other value gives null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Null signals a non-NORMAL return value.
            return result;
        }

        /// <summary>
        /// KabeHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKabeHiroi> ExecReadKabeHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Starts null, as in every method here.
            IEnumerable<UdtKabeHiroi> result = null;

            // The procedure name is the simple name ReadKabeHiroi.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeHiroi).Name, dbCon.InstanceName,
                                                                                                                       dbCon.UserName,
                                                                                                                       dbCon.Password,
                                                                                                                       dbNm))
            {
                // Binds INPUT_KBN as Char.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows are typed as UdtKabeHiroi.
                IEnumerable<UdtKabeHiroi> udtResult = db.ExecProcedure<UdtKabeHiroi>();
                // The sequence is kept only on NORMAL.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// KabeTateguのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKabeTategu> ExecReadKabeTategu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null is the default result.
            IEnumerable<UdtKabeTategu> result = null;

            // The procedure name is ReadKabeTategu, the simple name of the nested type.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKabeTategu).Name, dbCon.InstanceName,
                                                                                                                       dbCon.UserName,
                                                                                                                       dbCon.Password,
                                                                                                                       dbNm))
            {
                // INPUT_KBN is bound as Char before the procedure runs.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows map to UdtKabeTategu.
                IEnumerable<UdtKabeTategu> udtResult = db.ExecProcedure<UdtKabeTategu>();
                // A non-NORMAL return value gives null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // The caller must handle null.
            return result;
        }

        /// <summary>
        /// KbshikiToriInfのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKbshikiToriInfo> ExecReadKbshikiToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Stays null on a non-NORMAL return value.
            IEnumerable<UdtKbshikiToriInfo> result = null;

            // Uses ReadKbshikiToriInf as the procedure name, with UdtKbshikiToriInfo rows below;
            // both names are used as they stand.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKbshikiToriInf).Name, dbCon.InstanceName,
                                                                                                                           dbCon.UserName,
                                                                                                                           dbCon.Password,
                                                                                                                           dbNm))
            {
                // Binds INPUT_KBN as Char.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                IEnumerable<UdtKbshikiToriInfo> udtResult = db.ExecProcedure<UdtKbshikiToriInfo>();
                // Only NORMAL passes the rows on.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// KbshikiHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKbshikiHiroi> ExecReadKbshikiHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null unless the check passes.
            IEnumerable<UdtKbshikiHiroi> result = null;

            // The simple name ReadKbshikiHiroi is passed to getDataBaseAccess.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKbshikiHiroi).Name, dbCon.InstanceName,
                                                                                                                         dbCon.UserName,
                                                                                                                         dbCon.Password,
                                                                                                                         dbNm))
            {
                // INPUT_KBN is bound as Char before execution.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows are typed as UdtKbshikiHiroi.
                IEnumerable<UdtKbshikiHiroi> udtResult = db.ExecProcedure<UdtKbshikiHiroi>();
                // Any other value leaves null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the sequence or null.
            return result;
        }

        /// <summary>
        /// ZatsuShiryoToriInfのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtZatsuShiryoToriInfo> ExecReadZatsuShiryoToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Defaults to null.
            IEnumerable<UdtZatsuShiryoToriInfo> result = null;

            // The procedure name is ReadZatsuShiryoToriInf, paired with the UdtZatsuShiryoToriInfo
            // row type.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoToriInf).Name, dbCon.InstanceName,
                                                                                                                              dbCon.UserName,
                                                                                                                              dbCon.Password,
                                                                                                                              dbNm))
            {
                // Binds the same INPUT_KBN Char parameter.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                IEnumerable<UdtZatsuShiryoToriInfo> udtResult = db.ExecProcedure<UdtZatsuShiryoToriInfo>();
                // The rows are kept only on NORMAL.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Null means the return value was not NORMAL.
            return result;
        }

        /// <summary>
        /// ZatsuShiryoHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtZatsuShiryoHiroi> ExecReadZatsuShiryoHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null by default.
            IEnumerable<UdtZatsuShiryoHiroi> result = null;

            // Uses the simple name ReadZatsuShiryoHiroi.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoHiroi).Name, dbCon.InstanceName,
                                                                                                                            dbCon.UserName,
                                                                                                                            dbCon.Password,
                                                                                                                            dbNm))
            {
                // INPUT_KBN is bound as Char.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows map to UdtZatsuShiryoHiroi.
                IEnumerable<UdtZatsuShiryoHiroi> udtResult = db.ExecProcedure<UdtZatsuShiryoHiroi>();
                // A non-NORMAL return value yields null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// ZatsuToriInfのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtZatsuToriInfo> ExecReadZatsuToriInf(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null unless NORMAL.
            IEnumerable<UdtZatsuToriInfo> result = null;

            // The procedure name is ReadZatsuToriInf, with UdtZatsuToriInfo rows below.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuToriInf).Name, dbCon.InstanceName,
                                                                                                                        dbCon.UserName,
                                                                                                                        dbCon.Password,
                                                                                                                        dbNm))
            {
                // Binds INPUT_KBN as Char before ExecProcedure.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                IEnumerable<UdtZatsuToriInfo> udtResult = db.ExecProcedure<UdtZatsuToriInfo>();
                // The sequence is kept only for NORMAL.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// ZatsuHiroiのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtZatsuHiroi> ExecReadZatsuHiroi(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Starts null.
            IEnumerable<UdtZatsuHiroi> result = null;

            // The simple name ReadZatsuHiroi is used. It differs from ReadZatsuHiroiAll in the
            // next method only by that suffix, so the two constants must stay distinct.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuHiroi).Name, dbCon.InstanceName,
                                                                                                                        dbCon.UserName,
                                                                                                                        dbCon.Password,
                                                                                                                        dbNm))
            {
                // INPUT_KBN is bound as Char.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows are typed as UdtZatsuHiroi.
                IEnumerable<UdtZatsuHiroi> udtResult = db.ExecProcedure<UdtZatsuHiroi>();
                // Only NORMAL passes the rows on.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// ZatsuHiroiAllのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <param name="INPUT_KBN"></param>
        /// <returns></returns>
        public static IEnumerable<UdtZatsuHiroiAll> ExecReadZatsuHiroiAll(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, string INPUT_KBN)
        {
            // Null is the default result.
            IEnumerable<UdtZatsuHiroiAll> result = null;

            // Uses the simple name ReadZatsuHiroiAll, the last of the methods that take INPUT_KBN.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuHiroiAll).Name, dbCon.InstanceName,
                                                                                                                           dbCon.UserName,
                                                                                                                           dbCon.Password,
                                                                                                                           dbNm))
            {
                // Binds INPUT_KBN as Char, as the thirteen methods above do.
                db.SetParam("INPUT_KBN", System.Data.SqlDbType.Char, INPUT_KBN);
                // Rows map to UdtZatsuHiroiAll.
                IEnumerable<UdtZatsuHiroiAll> udtResult = db.ExecProcedure<UdtZatsuHiroiAll>();
                // A non-NORMAL return value leaves null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }

        /// <summary>
        /// KeisanJokenのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static UdtKeisanJoken ExecReadKeisanJoken(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Holds a single UdtKeisanJoken rather than a sequence, because this method passes on
            // only one row.
            UdtKeisanJoken result = null;

            // No SetParam call comes before ExecProcedure here, so the procedure runs with no
            // INPUT_KBN. The method takes no such argument.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanJoken).Name, dbCon.InstanceName,
                                                                                                                        dbCon.UserName,
                                                                                                                        dbCon.Password,
                                                                                                                        dbNm))
            {
                // The rows are first read as a sequence, as in the other methods, and then
                // narrowed below.
                IEnumerable<UdtKeisanJoken> udtResult = db.ExecProcedure<UdtKeisanJoken>();
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // First is called inside the using block, so the row is taken before db is
                    // disposed. Under LINQ, First throws InvalidOperationException when the
                    // sequence has no items. A NORMAL return value with zero rows therefore
                    // surfaces as an exception, not as null. With two or more rows, only the first
                    // in sequence order is kept and the rest are dropped.
                    result = udtResult.First();
                }
                else
                {
                    // On a non-NORMAL return value the single-row result stays null.
                    result = null;
                }
            }

            // A null here means only that the return value was not NORMAL; an empty NORMAL result
            // has already thrown above.
            return result;
        }

        /// <summary>
        /// KaidanKeisanDataのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKaidanKeisanData> ExecReadKaidanKeisanData(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Starts null. Unlike ExecReadKeisanJoken, this method passes on the whole sequence.
            IEnumerable<UdtKaidanKeisanData> result = null;
            // The simple name ReadKaidanKeisanData is passed, and no parameter is bound before
            // execution.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKaidanKeisanData).Name, dbCon.InstanceName,
                                                                                         dbCon.UserName,
                                                                                         dbCon.Password,
                                                                                         dbNm))
            {
                // Rows are typed as UdtKaidanKeisanData.
                IEnumerable<UdtKaidanKeisanData> udtResult = db.ExecProcedure<UdtKaidanKeisanData>();
                // Only NORMAL keeps the sequence.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }
            // Returns every row or null.
            return result;
        }

        /// <summary>
        /// KeisanShoTekinNmのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtKeisanShoTekinNm> ExecReadKeisanShoTekinNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null unless the check passes.
            IEnumerable<UdtKeisanShoTekinNm> result = null;

            // The constant used is ReadKeisanshoTekinNm, spelled with a lowercase s, while the
            // method and row type use KeisanShoTekinNm. Because Name returns the constant's
            // spelling, that spelling is what getDataBaseAccess receives.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKeisanshoTekinNm).Name, dbCon.InstanceName,
                                                                                                                            dbCon.UserName,
                                                                                                                            dbCon.Password,
                                                                                                                            dbNm))
            {
                // Runs with no bound parameter and reads UdtKeisanShoTekinNm rows.
                IEnumerable<UdtKeisanShoTekinNm> udtResult = db.ExecProcedure<UdtKeisanShoTekinNm>();
                // A non-NORMAL return value gives null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null.
            return result;
        }


        /// <summary>
        /// ReadDokuritsuKisoListIndexのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtDokuritsuKisoListIndex> ExecReadDokuritsuKisoListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Null is the default result.
            IEnumerable<UdtDokuritsuKisoListIndex> result = null;

            // Passes the simple name ReadDokuritsuKisoListIndex and binds no parameter.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokuritsuKisoListIndex).Name, dbCon.InstanceName,
                                                                                                                                  dbCon.UserName,
                                                                                                                                  dbCon.Password,
                                                                                                                                  dbNm))
            {
                // Rows map to UdtDokuritsuKisoListIndex.
                IEnumerable<UdtDokuritsuKisoListIndex> udtResult = db.ExecProcedure<UdtDokuritsuKisoListIndex>();
                // Only NORMAL passes the rows on.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the sequence or null.
            return result;
        }

        /// <summary>
        /// ReadRenzokuKisoListIndexのExecReadクラス
        /// </summary>
        /// <param name="rcServiceBase"></param>
        /// <param name="dbCon"></param>
        /// <param name="dbNm"></param>
        /// <returns></returns>
        public static IEnumerable<UdtRenzokuKisoListIndex> ExecReadRenzokuKisoListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            // Starts null, as in every method here.
            IEnumerable<UdtRenzokuKisoListIndex> result = null;

            // Passes the simple name ReadRenzokuKisoListIndex, again with no parameter.
            using (DataBaseAccess db = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadRenzokuKisoListIndex).Name, dbCon.InstanceName,
                                                                                                                                  dbCon.UserName,
                                                                                                                                  dbCon.Password,
                                                                                                                                  dbNm))
            {
                // Rows are typed as UdtRenzokuKisoListIndex.
                IEnumerable<UdtRenzokuKisoListIndex> udtResult = db.ExecProcedure<UdtRenzokuKisoListIndex>();
                // Any value other than NORMAL leaves null.
                if (db.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    result = udtResult;
                }
                else
                {
                    result = null;
                }
            }

            // Returns the rows or null. The caller must check for null before enumerating.
            return result;
        }
    }
}
