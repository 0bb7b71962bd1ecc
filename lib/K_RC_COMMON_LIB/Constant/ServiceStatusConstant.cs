// The statuses that the services return to the client (the x-status header). The services name
// some statuses in several ways; those names stand for the same value.
namespace K_RC_COMMON_LIB.Constant
{
    public static class ServiceStatusConstant
    {
        /// <summary>
        /// Several names share each value here, so parsing any alias gives the same number.
        /// ToString on a shared value is not guaranteed to return any particular name, so compare
        /// by value, not by text.
        /// </summary>
        public enum STATUS_OK_NG
        {
            OK = 0,
            NG = 1,
            /// <summary>
            /// All four names on this line are 0 and compare equal to OK; those on the next line
            /// are 1.
            /// </summary>
            STATUS_OK = OK, Ok = OK, DONE_OK = OK, API_OK = OK,
            STATUS_NG = NG, Ng = NG, DONE_NG = NG, API_NG = NG,
        }

        public enum STATUS_OK_NG_FAIL
        {
            OK = 0,
            NG = 1,
            FAIL = 2,
            FAIL2 = FAIL,
            /// <summary>
            /// NG_FAIL_RESULT_FALSE takes NG's value 1, so it compares equal to NG and not to FAIL
            /// (2).
            /// </summary>
            NG_FAIL_RESULT_FALSE = NG,
        }

        public enum STATUS_OK_NG_NODATA
        {
            OK = 0,
            NG = 1,
            NODATA = 2,
            STATUS_OK = OK, OK_HAVE_DATA = OK,
            /// <summary>
            /// NG_NODATA_ERROR is 1 (NG), while NG_NODATA on the next line is 2 (NODATA).
            /// </summary>
            STATUS_NG = NG, STATUS_ERROR = NG, NG_NODATA_ERROR = NG,
            STATUS_NODATA = NODATA, NG_NODATA = NODATA,
        }

        public enum STATUS_AUTHENTICATIONUSER
        {
            OK = 0,
            NG = 1,
            LOGIN_INF_NG = 2,
            PROCEDURE_NG = 3,
        }

        public enum STATUS_DBCHECK
        {
            OK = 0,
            INIT_WORK_NO_DATA = 1,
            NOT_EXIST_VIEW = 2,
            LOST_ENTRY = 3,
        }

        public enum STATUS_ERRORCHECK
        {
            OK = 0,
            NG = 1,
            ERROR = 2,
            WARNING = 3,
            NO_DATA = 4,
            EXIST_DATA = 5,
            NG_EXCEPTION_NOT_MESSAGE = 6,
        }

        /// <summary>
        /// The numbers skip 3, 4, 7 and 8; the three names in full-width letters are aliases of 01,
        /// 05 and 06.
        /// </summary>
        public enum STATUS_INPUT_TABUKEN
        {
            正常終了 = 0,
            INPUT_TABUKEN_00 = 正常終了,
            INPUT_TABUKEN_01 = 1,
            INPUT_TABUKEN_02 = 2,
            INPUT_TABUKEN_05 = 5,
            INPUT_TABUKEN_06 = 6,
            INPUT_TABUKEN_09 = 9,
            INPUT_TABUKEN_10 = 10,
            ＲＣＤＢアクセスエラー = INPUT_TABUKEN_01,
            手持版ＤＢアタッチエラー = INPUT_TABUKEN_05,
            手持版ＤＢデタッチエラー = INPUT_TABUKEN_06,
        }
    }
}
