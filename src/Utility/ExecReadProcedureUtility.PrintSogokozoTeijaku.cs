/*
 * Each method runs one SQL Server stored procedure and returns its typed result rows for a printed
 * report. Every method creates its own database access object in a using block and never shares it
 * between calls. The procedure name is the simple Name of a nested type under ProcedureConstant.
 * Connection details come from dbCon, while the database name comes from dbNm. Most methods bind
 * named parameters copied from a UdtPrintConf before running the procedure. The rows are returned
 * only when the procedure's return value equals the success constant; otherwise the result is
 * null.
 */
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_RC_COMMON_LIB.DataObject.DObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB.Constant.Procedure;
using System.Collections.Generic;
using System.Data;

namespace K_RC_SERVER.Utility
{
    /// <summary>
    /// ExecReadProcedureユーティリティ
    /// SQLServerストアドプロシージャ実行メソッド関連
    /// </summary>
    public partial class ExecReadProcedureUtility
    {
        /// <summary>
        /// PrintKeisan
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <param name="renbanS">連番S</param>
        /// <param name="renbanE">連番E</param>
        /// <returns>計算書帳票情報</returns>
        public static IEnumerable<UdtKeisanshoChohyoData> ExecReadPrintKeisan(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf, int renbanS, int renbanE)
        {
            // Starts as null, so every path that misses the success branch yields null. Exceptions
            // thrown inside the using block are not caught here: they propagate to the caller
            // after the access object has been disposed.
            IEnumerable<UdtKeisanshoChohyoData> retList = null;

            // The procedure is chosen by typeof(...).Name, which for a nested type is only its
            // simple name, so renaming ReadPrintKeisan changes the name sent to the database.
            // InstanceName, UserName and Password come from dbCon, and the database name comes
            // from dbNm, so the same connection can target different databases.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKeisan).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // The three flags are copied from printConf as SQL Bit values. Only the procedure
                // decides how they combine with the code ranges bound below; this method neither
                // interprets nor validates them.
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("CALCSHEET_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.CALCSHEET_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG", SqlDbType.Bit, printConf.CALCSHEET_KUTAI_KBN_BETSU_PRINT_FLG);
                // KUTAI_KBN_CD_S and KUTAI_KBN_CD_E form a start/end pair copied unchanged.
                // Nothing here checks their order, so a start of 30 with an end of 10 reaches the
                // procedure as 30 and 10.
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                // Two separate BUI codes, suffixed 1 and 2, are bound as Int values. Each has a
                // KAI_SEQ start/end pair with the same suffix bound just below.
                dataBaseAccess.SetParam("CALCSHEET_BUI_CD_1", SqlDbType.Int, printConf.CALCSHEET_BUI_CD_1);
                dataBaseAccess.SetParam("CALCSHEET_BUI_CD_2", SqlDbType.Int, printConf.CALCSHEET_BUI_CD_2);
                // The four KAI_SEQ bounds are copied from printConf field by field. A mismatched
                // name or field here would silently send the wrong bound, because SetParam pairs a
                // name with whatever value it is given.
                dataBaseAccess.SetParam("CALCSHEET_KAI_SEQ_1_S", SqlDbType.Int, printConf.CALCSHEET_KAI_SEQ_1_S);
                dataBaseAccess.SetParam("CALCSHEET_KAI_SEQ_1_E", SqlDbType.Int, printConf.CALCSHEET_KAI_SEQ_1_E);
                dataBaseAccess.SetParam("CALCSHEET_KAI_SEQ_2_S", SqlDbType.Int, printConf.CALCSHEET_KAI_SEQ_2_S);
                dataBaseAccess.SetParam("CALCSHEET_KAI_SEQ_2_E", SqlDbType.Int, printConf.CALCSHEET_KAI_SEQ_2_E);
                // Unlike the other parameters, the serial range comes from the method arguments
                // rather than printConf. For example, renbanS = 1 and renbanE = 50 are bound as
                // RENBAN_S = 1 and RENBAN_E = 50 with no adjustment or range check.
                dataBaseAccess.SetParam("RENBAN_S", SqlDbType.Int, renbanS);
                dataBaseAccess.SetParam("RENBAN_E", SqlDbType.Int, renbanE);

                // The rows are captured first, and ReturnValue is read afterwards from the same
                // access object. The procedure must therefore have run before the status is
                // checked.
                IEnumerable<UdtKeisanshoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtKeisanshoChohyoData>();
                // Only the exact SUCCESS constant counts as success. Any other return value
                // discards retValue, even if it holds rows.
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    // Failure gives null rather than an empty sequence. Callers must test for null
                    // before enumerating, or they will get a NullReferenceException.
                    retList = null;
                }
            }

            // Returned after the using block has disposed the access object. The value is either
            // the sequence from ExecProcedure or null.
            return retList;
        }

        /// <summary>
        /// 計算書作表用最大連番取得
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>計算書帳票情報</returns>
        public static IEnumerable<UdtKeisanshoChohyoData> ExecReadPrintKeisanMaxRenban(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Same null-on-failure convention as ExecReadPrintKeisan, with the same
            // UdtKeisanshoChohyoData row type.
            IEnumerable<UdtKeisanshoChohyoData> retList = null;

            // No SetParam call follows, so this procedure is called without any parameters from
            // this method. Nothing from printConf reaches the database here.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKeisanMaxRenban).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {

                // The result is mapped to UdtKeisanshoChohyoData, the same row type
                // ExecReadPrintKeisan uses, even though the procedure differs.
                IEnumerable<UdtKeisanshoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtKeisanshoChohyoData>();
                // As elsewhere, a non-success return value makes the method return null.
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 総高荷重比集計を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>総高荷重比集計帳票情報</returns>
        public static IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> ExecReadPrintSogokozoRatioshukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> retList = null;

            // Targets the ReadPrintSogokozoRatioShukeiSogo procedure. The next method binds the
            // same four parameters and returns the same row type, but calls the Kaibetsu procedure
            // instead.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintSogokozoRatioShukeiSogo).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                // KUTAI_KBN_TOTAL_PRINT_FLG appears here in place of the sheet-level flags used by
                // ExecReadPrintKeisan. The same flag-plus-range set of four parameters recurs in
                // most methods below.
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Rows are mapped to UdtKaiSogokozoRatioshukeiChohyoData even for this procedure,
                // so both 総高荷重比 methods must stay compatible with that type's columns.
                IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtKaiSogokozoRatioshukeiChohyoData>();
                // Any return value other than SUCCESS makes the method return null.
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 各回総高荷重比集計を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>総高荷重比集計帳票情報</returns>
        public static IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> ExecReadPrintKaiSogokozoRatioshukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> retList = null;

            // Differs from ExecReadPrintSogokozoRatioshukei only in the procedure it calls,
            // ReadPrintSogokozoRatioShukeiKaibetsu. Swapping the two nested types would swap the
            // two reports without any compile error.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintSogokozoRatioShukeiKaibetsu).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Uses the same row type as the preceding method, so a column change in either
                // procedure affects the shared mapping.
                IEnumerable<UdtKaiSogokozoRatioshukeiChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtKaiSogokozoRatioshukeiChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// PC総高荷重比集計を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>PC総高荷重比集計帳票情報</returns>
        public static IEnumerable<UdtPcSogokozoRatioshukeiChohyoData> ExecReadPrintPcSogokozoRatioshukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtPcSogokozoRatioshukeiChohyoData> retList = null;

            // Binds the same four parameters as the two previous methods. It returns
            // UdtPcSogokozoRatioshukeiChohyoData instead of the Kai row type, so the PC
            // procedure's columns map to a separate class.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintSogokozoRatioShukeiPC).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // A non-success return value leaves retList null.
                IEnumerable<UdtPcSogokozoRatioshukeiChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtPcSogokozoRatioshukeiChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// RC躯体材料別集計を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>RC躯体材料別集計帳票情報</returns>
        public static IEnumerable<UdtRcKutaizairyoShukeiChohyoData> ExecReadPrintRCKutaizairyobetsuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtRcKutaizairyoShukeiChohyoData> retList = null;

            // Calls ReadPrintRCKutaizairyobetsuShukei with the common four parameters plus one
            // extra flag.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintRCKutaizairyobetsuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // KUTAI_ZAIRYO_CHIKA_CHIJO_BETSU_FLG is bound only by this method. The other
                // report methods here never send it, whatever its value in printConf.
                dataBaseAccess.SetParam("KUTAI_ZAIRYO_CHIKA_CHIJO_BETSU_FLG", SqlDbType.Bit, printConf.KUTAI_ZAIRYO_CHIKA_CHIJO_BETSU_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                // Rows map to UdtRcKutaizairyoShukeiChohyoData. On a non-success return value the
                // method returns null instead.
                IEnumerable<UdtRcKutaizairyoShukeiChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtRcKutaizairyoShukeiChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 部位別集計表を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>部位別集計帳票情報</returns>
        public static IEnumerable<UdtBuibetsuShukeihyoChohyoData> ExecReadPrintBuibetsuShukeiTeijaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtBuibetsuShukeihyoChohyoData> retList = null;

            // This method and the next two bind the same four parameters. They differ only in the
            // procedure called and the row type returned.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintBuibetsuShukeiTeijaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                // Here the TOTAL flag is bound before the HANI flag, the reverse of the earlier
                // methods. Each SetParam call still pairs its own name with its own value.
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtBuibetsuShukeihyoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtBuibetsuShukeihyoChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 回別集計表を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>回別集計帳票情報</returns>
        public static IEnumerable<UdtKaibetsuShukeihyoChohyoData> ExecReadPrintKaibetsuShukeiTeijaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtKaibetsuShukeihyoChohyoData> retList = null;

            // Same four parameters as the 部位別 method; only the procedure,
            // ReadPrintKaibetsuShukeiTeijaku, and the row type differ.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintKaibetsuShukeiTeijaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtKaibetsuShukeihyoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtKaibetsuShukeihyoChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 部位・回別集計表を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>部位・回別集計帳票情報</returns>
        public static IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> ExecReadPrintBuikaishukeiTeijaku(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> retList = null;

            // Same four parameters again, now sent to ReadPrintBuiKaibetsuShukeiTeijaku. Rows map
            // to UdtBuiKaibetsuShukeihyoChohyoData.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintBuiKaibetsuShukeiTeijaku).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);

                IEnumerable<UdtBuiKaibetsuShukeihyoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtBuiKaibetsuShukeihyoChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 定着集計表を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>定着集計表帳票情報</returns>
        public static IEnumerable<UdtTeijakuShukeihyoChohyoData> ExecReadPrintTeijakuShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtTeijakuShukeihyoChohyoData> retList = null;

            // Binds the common four parameters plus four TEIJAKU summary flags. That makes eight
            // parameters, the most of any method except ExecReadPrintKeisan.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintTeijakuShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_S", SqlDbType.Int, printConf.KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("KUTAI_KBN_CD_E", SqlDbType.Int, printConf.KUTAI_KBN_CD_E);
                // The TEIJAKU_SUMMARY flags are bound only here. Each is copied from printConf as
                // a Bit with no check that any of them is set.
                dataBaseAccess.SetParam("TEIJAKU_SUMMARY_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.TEIJAKU_SUMMARY_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("TEIJAKU_SUMMARY_DAISHUKEI_FLG", SqlDbType.Bit, printConf.TEIJAKU_SUMMARY_DAISHUKEI_FLG);
                dataBaseAccess.SetParam("TEIJAKU_SUMMARY_BUI_FLG", SqlDbType.Bit, printConf.TEIJAKU_SUMMARY_BUI_FLG);
                dataBaseAccess.SetParam("TEIJAKU_SUMMARY_KAI_FLG", SqlDbType.Bit, printConf.TEIJAKU_SUMMARY_KAI_FLG);

                // A non-success return value drops these rows and returns null.
                IEnumerable<UdtTeijakuShukeihyoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtTeijakuShukeihyoChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            return retList;
        }

        /// <summary>
        /// 外構集計表を印刷する
        /// </summary>
        /// <param name="rcServiceBase">サーバーベース</param>
        /// <param name="dbCon">DB情報</param>
        /// <param name="dbNm">DB名</param>
        /// <param name="printConf">計算書指定</param>
        /// <returns>外構集計表帳票情報</returns>
        public static IEnumerable<UdtGaikoShukeihyoChohyoData> ExecReadPrintGaikoShukei(KRcServiceBase rcServiceBase, DObjDBConnectionInfo dbCon, string dbNm, UdtPrintConf printConf)
        {
            // Null until the procedure reports success.
            IEnumerable<UdtGaikoShukeihyoChohyoData> retList = null;

            // Calls ReadPrintGaikoShukei with a parameter set that shares only
            // KUTAI_KBN_TOTAL_PRINT_FLG with the other methods.
            using (var dataBaseAccess = rcServiceBase.getDataBaseAccess(typeof(ProcedureConstant.ReadPrintGaikoShukei).Name, dbCon.InstanceName, dbCon.UserName, dbCon.Password, dbNm))
            {
                dataBaseAccess.SetParam("KUTAI_KBN_TOTAL_PRINT_FLG", SqlDbType.Bit, printConf.KUTAI_KBN_TOTAL_PRINT_FLG);
                // KAI_BUI_RC_PC_KONZAI_FLG is bound only by this method.
                dataBaseAccess.SetParam("KAI_BUI_RC_PC_KONZAI_FLG", SqlDbType.Bit, printConf.KAI_BUI_RC_PC_KONZAI_FLG);
                // The GAIKO_ flag and code range replace KUTAI_KBN_HANI_SHITEI_FLG and
                // KUTAI_KBN_CD_S/E. The general 躯体区分 range in printConf is therefore not sent by
                // this method.
                dataBaseAccess.SetParam("GAIKO_KUTAI_KBN_HANI_SHITEI_FLG", SqlDbType.Bit, printConf.GAIKO_KUTAI_KBN_HANI_SHITEI_FLG);
                dataBaseAccess.SetParam("GAIKO_KUTAI_KBN_CD_S", SqlDbType.Int, printConf.GAIKO_KUTAI_KBN_CD_S);
                dataBaseAccess.SetParam("GAIKO_KUTAI_KBN_CD_E", SqlDbType.Int, printConf.GAIKO_KUTAI_KBN_CD_E);

                // Rows map to UdtGaikoShukeihyoChohyoData, and the SUCCESS check below decides
                // whether they are returned.
                IEnumerable<UdtGaikoShukeihyoChohyoData> retValue = dataBaseAccess.ExecProcedure<UdtGaikoShukeihyoChohyoData>();
                if (dataBaseAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    retList = retValue;
                }
                else
                {
                    retList = null;
                }
            }

            // Either the procedure's rows or null, after the access object has been disposed.
            return retList;
        }
    }
}
