using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER.Constant;
using K_RC_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.DObject;
using System.ServiceModel;

namespace K_RC_SERVER.Utility
{
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// Reads one UdtKihonInf record through the ReadKihonInf procedure. It returns the first
        /// row when the procedure reports NORMAL and null for any other return value.
        /// tabukenDbPrefix defaults to null and is passed unchanged to getDataBaseAccess.
        /// </summary>
        public static UdtKihonInf ExecReadKihonInf(KRcServiceBase rcServiceBase,DObjDBConnectionInfo dbCon,string tabukenDbPrefix = null)
        {
            // Starts as null so that a non-NORMAL return value leaves the caller with null.
            UdtKihonInf _mUdtKihonInf = null;

            // typeof(...).Name gives only the simple name of the nested type ReadKihonInf, without
            // its namespace or declaring class. The database name comes from the DB_BASIC
            // application setting rather than from a caller argument. The using block disposes
            // mDataBaseAccess on return and also when First throws.
            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKihonInf).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, Properties.Settings.Default.DB_BASIC, tabukenDbPrefix))
            {
                // The generic argument tells ExecProcedure which record type to produce for each
                // returned row.
                IEnumerable<UdtKihonInf> mKihonInf = mDataBaseAccess.ExecProcedure<UdtKihonInf>();
                // ReturnValue is read only after ExecProcedure has run, because it is checked as
                // the outcome of that call. The result is kept only when it equals
                // KRcConstant.RETURN_VALUE.NORMAL.
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    // First takes a single record. If the procedure yields three rows, the caller
                    // gets the first and the other two are dropped. If it yields no rows, First
                    // throws InvalidOperationException, which passes out of this method after the
                    // using block has disposed the connection object.
                    _mUdtKihonInf = mKihonInf.First();
                }
                else
                {
                    // Null here means the procedure reported something other than NORMAL, as
                    // opposed to an empty result.
                    _mUdtKihonInf = null;
                }
            }
            // The value is returned after the using block ends, so mDataBaseAccess has already
            // been disposed when the caller receives it.
            return _mUdtKihonInf;
        }

        /// <summary>
        /// Runs ReadUserInf with no parameters against the database named by the DB_BASIC setting.
        /// It returns the sequence as produced, or null when the return value is not NORMAL. Unlike
        /// ExecReadKihonInf, it takes no prefix argument.
        /// </summary>
        public static IEnumerable<UdtUserInf> ExecReadUserList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtUserInf> _resultList = null;

            // Uses the same DB_BASIC setting as ExecReadKihonInf, so both readers target the same
            // configured database regardless of any database name a caller holds.
            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadUserInf).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, Properties.Settings.Default.DB_BASIC))
            {
                // The sequence is handed back without calling First, so an empty result stays an
                // empty sequence rather than throwing.
                IEnumerable<UdtUserInf> mResult = mDataBaseAccess.ExecProcedure<UdtUserInf>();
                // Callers have to tell apart null, which means a non-NORMAL return value, from an
                // empty sequence, which is a NORMAL result with no rows.
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            // The variable is returned outside the using block, after the DataBaseAccess has been
            // disposed.
            return _resultList;
        }


        /// <summary>
        /// Runs ReadErrorList against the database named by dbNm instead of a configured one. It
        /// returns the rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtErrorList> ExecReadErrorList(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtErrorList> _resultList = null;

            // dbNm is passed in the position that the two readers above fill with the DB_BASIC
            // setting.
            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadErrorList).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                IEnumerable<UdtErrorList> mResult = mDataBaseAccess.ExecProcedure<UdtErrorList>();
                // The same NORMAL check is used throughout this class. Any other return value
                // discards mResult and yields null.
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }

        static Func<UdtDokojiKamoku, String> bci = (x => x.DATA_ID + "\n" + x.YOT_TANI_NO + "\n");
        /// <summary>
        /// Runs ReadPrintKigoCheck with four parameters taken from printConf and returns its rows,
        /// or null when ReturnValue is not NORMAL. printConf is dereferenced for each parameter, so
        /// it must not be null.
        /// </summary>
        public static IEnumerable<UdtKigoCheckChohyoData> ExecReadPrintKigoCheck(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKigoCheckChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKigoCheck).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Every SetParam call happens before ExecProcedure, so the values are bound when
                // the procedure is executed. The two flags are bound as SqlDbType.Bit.
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                // KUTAI_KBN_CD_S and KUTAI_KBN_CD_E are bound as SqlDbType.Int. They are passed
                // together with the two flags above, whatever values those flags hold.
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Execution comes after the four parameters are set. Moving this call above the
                // SetParam lines would run the procedure without them.
                IEnumerable<UdtKigoCheckChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtKigoCheckChohyoData>();
                // A non-NORMAL return value replaces the rows with null, even if ExecProcedure
                // produced some.
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Follows the same steps as ExecReadPrintKigoCheck: the same four printConf values, then
        /// the ReadPrintBuibetsuShukei procedure, with null returned when ReturnValue is not
        /// NORMAL.
        /// </summary>
        public static IEnumerable<UdtBuibetsuShukeihyoChohyoData> ExecReadPrintBuibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtBuibetsuShukeihyoChohyoData> _resultList = null;

            // The procedure is chosen by the simple name of ReadPrintBuibetsuShukei. The record
            // type UdtBuibetsuShukeihyoChohyoData has to match the columns that procedure returns.
            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintBuibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtBuibetsuShukeihyoChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtBuibetsuShukeihyoChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Binds the same four printConf values as the other print readers and runs
        /// ReadPrintBuibetsuHikaku. The method name spells Buibetu while the procedure type is
        /// ReadPrintBuibetsuHikaku, so searches for one spelling will not find the other.
        /// </summary>
        public static IEnumerable<UdtBuibetsuHikakuChohyoData> ExecReadPrintBuibetuHikaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtBuibetsuHikakuChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintBuibetsuHikaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtBuibetsuHikakuChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtBuibetsuHikakuChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Runs ReadPrintKaibetsuShukei with the shared flag and code parameters from printConf. It
        /// returns UdtKaibetsuShukeihyoChohyoData rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtKaibetsuShukeihyoChohyoData> ExecReadPrintKaibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKaibetsuShukeihyoChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKaibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtKaibetsuShukeihyoChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtKaibetsuShukeihyoChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Runs ReadPrintKaibetsuHikaku with the same four printConf values. It returns
        /// UdtKaibetsuHikakuChohyoData rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtKaibetsuHikakuChohyoData> ExecReadPrintKaibetsuHikaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKaibetsuHikakuChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKaibetsuHikaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtKaibetsuHikakuChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtKaibetsuHikakuChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Runs ReadPrintBuiKaibetsuShukei with the same four printConf values. It returns
        /// UdtBuiKaibetsuShukeihyoChohyoData rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> ExecReadPrintBuiKaibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintBuiKaibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtBuiKaibetsuShukeihyoChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Of the print readers here, this is the only one that binds a fifth parameter,
        /// KAI_BUI_RC_PC_KONZAI_FLG. The other four parameters match the rest of the print readers.
        /// It returns UdtKaibuishukeiChohyoData rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtKaibuishukeiChohyoData> ExecReadPrintKaiBuibetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKaibuishukeiChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKaiBuibetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // KAI_BUI_RC_PC_KONZAI_FLG is bound as SqlDbType.Bit from printConf, like the two
                // KUTAI_KBN flags that follow.
                mDataBaseAccess.SetParam("KAI_BUI_RC_PC_KONZAI_FLG", System.Data.SqlDbType.Bit, printConf.KAI_BUI_RC_PC_KONZAI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtKaibuishukeiChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtKaibuishukeiChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }


        /// <summary>
        /// Runs ReadZatsuShiryoKeisan with no parameters against the database named by dbNm. It
        /// returns the rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtZatsuShiryoKeisan> ExecReadZatsuShiryoKeisan(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtZatsuShiryoKeisan> _resultList = null;

            // No SetParam calls are made, so the procedure runs with whatever parameter state the
            // new DataBaseAccess has.
            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoKeisan).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                IEnumerable<UdtZatsuShiryoKeisan> mResult = mDataBaseAccess.ExecProcedure<UdtZatsuShiryoKeisan>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }

        /// <summary>
        /// Runs ReadZatsuShiryoTekinMeisai against dbNm with no parameters. It returns
        /// UdtZatsuShiryoTekinMeisai rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtZatsuShiryoTekinMeisai> ExecReadZatsuShiryoTekinMeisai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtZatsuShiryoTekinMeisai> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadZatsuShiryoTekinMeisai).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                IEnumerable<UdtZatsuShiryoTekinMeisai> mResult = mDataBaseAccess.ExecProcedure<UdtZatsuShiryoTekinMeisai>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }

        /// <summary>
        /// Runs ReadYukaShiryoKeisan against dbNm with no parameters. It returns
        /// UdtYukaShiryoKeisan rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtYukaShiryoKeisan> ExecReadYukaShiryoKeisan(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtYukaShiryoKeisan> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaShiryoKeisan).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                IEnumerable<UdtYukaShiryoKeisan> mResult = mDataBaseAccess.ExecProcedure<UdtYukaShiryoKeisan>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }

        /// <summary>
        /// Runs ReadYukaShiryoTekinMeisai against dbNm with no parameters. It returns
        /// UdtYukaShiryoTekinMeisai rows, or null when ReturnValue is not NORMAL.
        /// </summary>
        public static IEnumerable<UdtYukaShiryoTekinMeisai> ExecReadYukaShiryoTekinMeisai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtYukaShiryoTekinMeisai> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadYukaShiryoTekinMeisai).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                IEnumerable<UdtYukaShiryoTekinMeisai> mResult = mDataBaseAccess.ExecProcedure<UdtYukaShiryoTekinMeisai>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            return _resultList;
        }

        /// <summary>
        /// Runs ReadPrintKoguchiKatawakuShukei with the four KUTAI_KBN values from printConf. It
        /// returns UdtKoguchiKatawakuShukeihyoChohyoData rows, or null when ReturnValue is not
        /// NORMAL.
        /// </summary>
        public static IEnumerable<UdtKoguchiKatawakuShukeihyoChohyoData> ExecReadPrintKoguchiKatawakuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtKoguchiKatawakuShukeihyoChohyoData> _resultList = null;

            using (DataBaseAccess mDataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKoguchiKatawakuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The two flags are set here in the reverse order of the other print readers. Each
                // parameter is still passed under its own name.
                mDataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", System.Data.SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_S", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                mDataBaseAccess.SetParam("KUTAI_KBN_CD_E", System.Data.SqlDbType.Int, printConf.KUTAI_KBN_CD_E);


                // All four parameters are bound before this call. KAI_BUI_RC_PC_KONZAI_FLG is not
                // set here, even though printConf carries it.
                IEnumerable<UdtKoguchiKatawakuShukeihyoChohyoData> mResult = mDataBaseAccess.ExecProcedure<UdtKoguchiKatawakuShukeihyoChohyoData>();
                if (mDataBaseAccess.ReturnValue == Constant.KRcConstant.RETURN_VALUE.NORMAL)
                {
                    _resultList = mResult;
                }
                else
                {
                    _resultList = null;
                }
            }
            // As in the other readers, the result is returned after disposal, and null stands for
            // a non-NORMAL return value rather than for an empty result.
            return _resultList;
        }
    }
}
