// Stand-in for the maker's SQL Server constants (SYMETEC_SERVER_LIB), which can't be had:
// the return codes that DataBaseAccess gives and that the services test for.
namespace SYMETEC_SERVER_LIB.Constant
{
    public static class SqlServerConstant
    {
        /// <summary>
        /// The return code of a stored procedure. The callers name success in several ways; they
        /// all stand for the same code.
        /// </summary>
        public enum RETURN_VALUE
        {
            OK = 0,
            NORMAL = OK, SUCCESS = OK, NORMALEND = OK, NORMAL_END = OK, 復帰値00 = OK, __NORMAL_END = OK,
            RETURN_VAL_success = OK, Normal = OK, SUCCESS_END = OK, NORMALL = OK, SUCCESSED = OK,
            NORMAL_RETURN = OK, STATUS_OK = OK, NO_ERR = OK, EXEC_SUCCESS = OK, _0 = OK, PROC_OK = OK, POSITIVE = OK,
            /// <summary>Ended well, and what was looked for exists.</summary>
            EXEC_GOOD_END_EXIST = 1,
            Exist = EXEC_GOOD_END_EXIST,
            /// <summary>The procedure failed.</summary>
            FAILED = -1,
        }

        /// <summary>The exit code of the start-up service and the state of a database check.</summary>
        public enum RETURN_SERVICE_VALUE
        {
            OK = 0,
            SERVICE_NG = 1,
            DB_RETRIEVE_NG = 2,
            LOST_ID = 3,
        }
    }
}
