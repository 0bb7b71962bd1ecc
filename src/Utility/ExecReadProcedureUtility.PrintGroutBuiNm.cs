/*
 * Runs read-only stored procedures for report printing and for lookup lists, and returns each
 * result set to the caller as a typed sequence. Every method follows the same path. It asks
 * rcServiceBase for a DataBaseAccess bound to one procedure and one database, and binds any filter
 * parameters from UdtPrintConf. It then runs ExecProcedure<T> and keeps the rows only when the
 * procedure's return value equals SUCCESS_END. The methods share no state, because each one opens
 * and disposes its own DataBaseAccess, so they can be called in any order; a null return means the
 * procedure did not report success, so callers must check for null before enumerating.
 */
using System;
using System.Data;
using System.Collections.Generic;

using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_SERVER_LIB.Constant.Procedure;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER.Properties;


namespace K_RC_SERVER.Utility
{
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// Reads UdtKeisanshoChohyoData rows through the ReadPrintGaikoKeisan procedure. It binds
        /// its own GAIKO_* flags and ranges plus CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG, so it depends
        /// on a different set of UdtPrintConf fields than the KUTAI_KBN readers below.
        /// </summary>
        public static IEnumerable<UdtKeisanshoChohyoData> ExecReadPrintGaikoKeisan(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            // Stays null unless the success branch assigns the result, so every non-success path
            // ends in a null return.
            IEnumerable<UdtKeisanshoChohyoData> enm = null;

            // The procedure name is the simple name of the nested constant type; for example,
            // typeof(ProcedureConstant.ReadPrintGaikoKeisan).Name gives "ReadPrintGaikoKeisan", so
            // renaming that type changes which procedure runs. The last null argument is the
            // prefix that only ExecReadFusezuKanri sets. The using block disposes dba on every
            // exit, including an exception thrown from ExecProcedure.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintGaikoKeisan).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                // Parameter names are plain strings and must match the procedure's parameter names
                // exactly, so a misspelling shows up only when the procedure runs. The three flags
                // are sent as Bit.
                dba.SetParam("GAIKO_CALCSHEET_HANI_SHITEI_FLG"     , SqlDbType.Bit , printConf.GAIKO_CALCSHEET_HANI_SHITEI_FLG);
                dba.SetParam("GAIKO_KUTAI_KBN_HANI_SHITEI_FLG"     , SqlDbType.Bit , printConf.GAIKO_KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG" , SqlDbType.Bit , printConf.CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG);
                // The _S and _E fields form start/end pairs, for example GAIKO_KUTAI_KBN_CD_S = 1
                // and GAIKO_KUTAI_KBN_CD_E = 5 for codes 1 to 5. They are sent whatever the flags
                // hold, and nothing here compares start with end, so any gating or ordering is
                // left to the procedure.
                dba.SetParam("GAIKO_KUTAI_KBN_CD_S"                , SqlDbType.Int , printConf.GAIKO_KUTAI_KBN_CD_S);
                dba.SetParam("GAIKO_KUTAI_KBN_CD_E"                , SqlDbType.Int , printConf.GAIKO_KUTAI_KBN_CD_E);
                // Two Gaiko codes and two KAI_SEQ start/end pairs are each bound as a separate Int
                // parameter. That makes four range bounds in total that the caller must fill in
                // UdtPrintConf.
                dba.SetParam("GAIKO_CALCSHEET_GAIKO_CD_1"          , SqlDbType.Int , printConf.GAIKO_CALCSHEET_GAIKO_CD_1);
                dba.SetParam("GAIKO_CALCSHEET_GAIKO_CD_2"          , SqlDbType.Int , printConf.GAIKO_CALCSHEET_GAIKO_CD_2);
                dba.SetParam("GAIKO_CALCSHEET_KAI_SEQ_1_S"         , SqlDbType.Int , printConf.GAIKO_CALCSHEET_KAI_SEQ_1_S);
                dba.SetParam("GAIKO_CALCSHEET_KAI_SEQ_1_E"         , SqlDbType.Int , printConf.GAIKO_CALCSHEET_KAI_SEQ_1_E);
                dba.SetParam("GAIKO_CALCSHEET_KAI_SEQ_2_S"         , SqlDbType.Int , printConf.GAIKO_CALCSHEET_KAI_SEQ_2_S);
                dba.SetParam("GAIKO_CALCSHEET_KAI_SEQ_2_E"         , SqlDbType.Int , printConf.GAIKO_CALCSHEET_KAI_SEQ_2_E);

                // ReturnValue is read only after ExecProcedure has run, so the status is known
                // only once the call has finished. If the status is not SUCCESS_END, enmRet is
                // dropped and never reaches the caller.
                IEnumerable<UdtKeisanshoChohyoData> enmRet = dba.ExecProcedure<UdtKeisanshoChohyoData>();
                // Success means an exact match on SUCCESS_END, and any other return value leads to
                // null.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            // The sequence is returned after the using block has disposed dba. A successful call
            // that finds no rows returns whatever ExecProcedure produced for an empty result,
            // which is not the same as the null used for a non-success status.
            return enm;
        }


        /// <summary>
        /// Follows the same flow as ExecReadPrintGaikoKeisan but filters on the shared KUTAI_KBN
        /// fields of UdtPrintConf. The same four parameters are bound in this method and the five
        /// readers after it, so one UdtPrintConf can drive all six. They share no helper, so the
        /// parameter list is written out again in each method.
        /// </summary>
        public static IEnumerable<UdtGroutChohyoData> ExecReadPrintGrout(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtGroutChohyoData> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintGrout).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                // The two flags go as Bit and the code range as Int. KUTAI_KBN_CD_S and
                // KUTAI_KBN_CD_E are sent even when KUTAI_KBN_HANI_SHITEI_FLG is false; this
                // method does not choose which of them apply.
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"     , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"                , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"                , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"     , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Yields UdtGroutChohyoData rows, which are kept only under the SUCCESS_END check
                // below.
                IEnumerable<UdtGroutChohyoData> enmRet = dba.ExecProcedure<UdtGroutChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }


        /// <summary>
        /// Matches ExecReadPrintGrout apart from the procedure and the row type. It uses the same
        /// four KUTAI_KBN parameters with the same names and SQL types.
        /// </summary>
        public static IEnumerable<UdtRelayJointChohyoData> ExecReadPrintRelayJoint(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtRelayJointChohyoData> enm = null;

            // The procedure name comes from ProcedureConstant.ReadPrintRelayJoint, and the
            // database is the per-call dbNm.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintRelayJoint).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"      , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"                 , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"                 , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"      , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Rows map to UdtRelayJointChohyoData, so the procedure's columns must match that
                // type's mapping.
                IEnumerable<UdtRelayJointChohyoData> enmRet = dba.ExecProcedure<UdtRelayJointChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }


        /// <summary>
        /// Another KUTAI_KBN-filtered reader that returns UdtTomeKatawakuChohyoData rows, or null
        /// on a non-success status.
        /// </summary>
        public static IEnumerable<UdtTomeKatawakuChohyoData> ExecReadPrintTomeKatawaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTomeKatawakuChohyoData> enm = null;

            // The procedure name is the name of ProcedureConstant.ReadPrintTomeKatawaku.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTomeKatawaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                IEnumerable<UdtTomeKatawakuChohyoData> enmRet = dba.ExecProcedure<UdtTomeKatawakuChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }


        /// <summary>
        /// The procedure comes from ReadPrintPChashirateichakuMeisai, while the rows map to
        /// UdtPcHashiraTeichakuMeisaiChohyoData. Only the constant type's name decides which
        /// procedure runs, so the different casing of the two names has no effect on the call.
        /// </summary>
        public static IEnumerable<UdtPcHashiraTeichakuMeisaiChohyoData> ExecReadPrintPChashirateichakuMeisai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtPcHashiraTeichakuMeisaiChohyoData> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintPChashirateichakuMeisai).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // The generic argument fixes the row type, and the parameters above are the same
                // four KUTAI_KBN values bound by the sibling readers.
                IEnumerable<UdtPcHashiraTeichakuMeisaiChohyoData> enmRet = dba.ExecProcedure<UdtPcHashiraTeichakuMeisaiChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }


        /// <summary>
        /// The constant type used below is ReadPrintTekotsuHashiraHariDaisu, which is spelled
        /// differently from this method's name. The type name, not the method name, is what reaches
        /// getDataBaseAccess.
        /// </summary>
        public static IEnumerable<UdtTekotsuHashiraHariDaisuChohyoData> ExecReadPrintTekotsuHasiraHariDaisu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtTekotsuHashiraHariDaisuChohyoData> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTekotsuHashiraHariDaisu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Returns UdtTekotsuHashiraHariDaisuChohyoData rows only when the status is
                // SUCCESS_END.
                IEnumerable<UdtTekotsuHashiraHariDaisuChohyoData> enmRet = dba.ExecProcedure<UdtTekotsuHashiraHariDaisuChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }


        /// <summary>
        /// The last of the six KUTAI_KBN-filtered readers, returning UdtSleeveDaisuChohyoData rows
        /// from ReadPrintSleeveDaisu.
        /// </summary>
        public static IEnumerable<UdtSleeveDaisuChohyoData> ExecReadPrintSleeveDaisu(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, String dbNm, UdtPrintConf printConf)
        {
            IEnumerable<UdtSleeveDaisuChohyoData> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintSleeveDaisu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                dba.SetParam("KUTAI_KBN_HANI_SHITEI_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dba.SetParam("KUTAI_KBN_CD_S"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_S);
                dba.SetParam("KUTAI_KBN_CD_E"               , SqlDbType.Int , printConf.KUTAI_KBN_CD_E);
                dba.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG"    , SqlDbType.Bit , printConf.KUTAI_KBN_TOTAL_PRINT_FLG);

                // Any status other than SUCCESS_END replaces these rows with null.
                IEnumerable<UdtSleeveDaisuChohyoData> enmRet = dba.ExecProcedure<UdtSleeveDaisuChohyoData>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }

            return enm;
        }




        /// <summary>
        /// The first of the parameterless readers. No SetParam call is made, so whatever filtering
        /// happens is up to the procedure.
        /// </summary>
        public static IEnumerable<UdtKaidanListIndex> ExecReadKaidanListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKaidanListIndex> enm = null;

            // Targets the per-call database dbNm, unlike ExecReadDokojiTsuikaMeisai and
            // ExecReadFusezuKanri, which take their database name from Settings.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKaidanListIndex).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtKaidanListIndex> enmRet = dba.ExecProcedure<UdtKaidanListIndex>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }


        /// <summary>
        /// Reads UdtParapetListIndex rows from dbNm without parameters, using the same
        /// success-or-null rule.
        /// </summary>
        public static IEnumerable<UdtParapetListIndex> ExecReadParapetListIndex(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtParapetListIndex> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadParapetListIndex).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtParapetListIndex> enmRet = dba.ExecProcedure<UdtParapetListIndex>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }


        /// <summary>
        /// Reads UdtJigyoKijun rows from dbNm, with no parameters bound.
        /// </summary>
        public static IEnumerable<UdtJigyoKijun> ExecReadJigyoKijun(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtJigyoKijun> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadJigyoKijun).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtJigyoKijun> enmRet = dba.ExecProcedure<UdtJigyoKijun>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }



        /// <summary>
        /// Reads UdtBuiNm rows from the ReadBuiNm procedure in dbNm.
        /// </summary>
        public static IEnumerable<UdtBuiNm> ExecReadBuiNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtBuiNm> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBuiNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                // ExecProcedure runs with no parameters, and the status check that follows decides
                // whether the rows are returned.
                IEnumerable<UdtBuiNm> enmRet = dba.ExecProcedure<UdtBuiNm>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }



        /// <summary>
        /// Takes no dbNm argument, because the database is fixed to Settings.Default.DB_MASTER.
        /// Only dbCon's instance and credentials vary between calls.
        /// </summary>
        public static IEnumerable<UdtDokojiTsuikaMeisai> ExecReadDokojiTsuikaMeisai(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon)
        {
            IEnumerable<UdtDokojiTsuikaMeisai> enm = null;

            // Settings.Default.DB_MASTER replaces the dbNm argument used by most other methods
            // here. Pointing this reader at another database means changing that setting.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadDokojiTsuikaMeisai).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, Settings.Default.DB_MASTER, null))
            {
                IEnumerable<UdtDokojiTsuikaMeisai> enmRet = dba.ExecProcedure<UdtDokojiTsuikaMeisai>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }


        /// <summary>
        /// Reads UdtKutaiKbnNm rows from dbNm with no filter parameters.
        /// </summary>
        public static IEnumerable<UdtKutaiKbnNm> ExecReadKutaiKbnNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtKutaiKbnNm> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadKutaiKbnNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtKutaiKbnNm> enmRet = dba.ExecProcedure<UdtKutaiKbnNm>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }

        /// <summary>
        /// Reads UdtGaikoNm rows from the ReadGaikoNm procedure in dbNm.
        /// </summary>
        public static IEnumerable<UdtGaikoNm> ExecReadGaikoNm(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtGaikoNm> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadGaikoNm).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtGaikoNm> enmRet = dba.ExecProcedure<UdtGaikoNm>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }

        /// <summary>
        /// Reads UdtBukenHaita rows from dbNm, returning null when the status is not SUCCESS_END.
        /// </summary>
        public static IEnumerable<UdtBukenHaita> ExecReadBukenHaita(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm)
        {
            IEnumerable<UdtBukenHaita> enm = null;

            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadBukenHaita).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm, null))
            {
                IEnumerable<UdtBukenHaita> enmRet = dba.ExecProcedure<UdtBukenHaita>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            return enm;
        }

        /// <summary>
        /// 付図管理を読み込む
        /// </summary>
        public static IEnumerable<UdtFusezuKanri> ExecReadFusezuKanri(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string tabukenDbPrefix = null)
        {
            // The optional tabukenDbPrefix defaults to null, so a call without it passes the same
            // final argument as every other method here.
            IEnumerable<UdtFusezuKanri> enm = null;

            // Connects to Settings.Default.DB_BASIC rather than a caller-given database. This is
            // the only method here that can pass a non-null value as the last getDataBaseAccess
            // argument, by forwarding tabukenDbPrefix unchanged.
            using (DataBaseAccess dba = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadFusezuKanri).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, Settings.Default.DB_BASIC, tabukenDbPrefix))
            {
                IEnumerable<UdtFusezuKanri> enmRet = dba.ExecProcedure<UdtFusezuKanri>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS_END)
                {
                    enm = enmRet;
                }
                else
                {
                    enm = null;
                }
            }
            // Null again means only that the status was not SUCCESS_END. The prefix value plays no
            // part in that check.
            return enm;
        }
    }
}
